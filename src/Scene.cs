using System.Collections.Generic;
using UnityEngine;

public class Scene : MonoBehaviour
{
    public static Scene Instance;

    public delegate void StateChangeEventHandler(BrodcastCollider brodcastCollider);
    public event StateChangeEventHandler OnStateChange;

    public Dictionary<string, GameObject[]> targetDictionary = new Dictionary<string, GameObject[]>();

    private void Awake()
    {
        Instance = this;
    }

    public void AddDragDelegates()
    {
    }

    public void ExcludeDragReturnPosition(BrodcastCollider brodcastCollider)
    {
    }

    public void OnEventStateChange(BrodcastCollider brodcastCollider)
    {
    }

    public void StateChangeOnFadeBoxEvent(BrodcastCollider brodcastCollider)
    {
    }
}
