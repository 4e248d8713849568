/*
 * Maps a collider's GameObject name to objects in targetDictionary. A press begun on any
 * subscribed collider, or an outside call, toggles each of those objects and raises OnStateChange.
 * When a Drag collider is let go, it returns to where the press began unless it is excluded.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The page: switches the objects registered under a collider's name when it is pressed, and puts
/// dragged objects back where their drag began when they are let go.
/// </summary>
public class Scene : MonoBehaviour
{
    public static Scene Instance;

    public delegate void StateChangeEventHandler(BrodcastCollider brodcastCollider);
    public event StateChangeEventHandler OnStateChange;

    public Dictionary<string, GameObject[]> targetDictionary = new Dictionary<string, GameObject[]>();

    private List<BrodcastCollider> subscribed = new List<BrodcastCollider>();
    private List<BrodcastCollider> excludedFromReturn = new List<BrodcastCollider>();
    private Dictionary<BrodcastCollider, Vector3> dragStart = new Dictionary<BrodcastCollider, Vector3>();

    void Awake()
    {
        Instance = this;
    }

    public void AddDragDelegates()
    {
        // Can be called again as colliders appear. The subscribed list keeps a collider from being
        // added twice, since two subscriptions would toggle its targets twice on one press and
        // leave them unchanged.
        foreach (BrodcastCollider brodcastCollider in FindObjectsOfType(typeof(BrodcastCollider)))
        {
            if (!subscribed.Contains(brodcastCollider))
            {
                subscribed.Add(brodcastCollider);
                brodcastCollider.Input += DragAction;
            }
        }
    }

    public void ExcludeDragReturnPosition(BrodcastCollider brodcastCollider)
    {
        excludedFromReturn.Add(brodcastCollider);
    }

    public void OnEventStateChange(BrodcastCollider brodcastCollider)
    {
        SwitchState(brodcastCollider);
    }

    public void StateChangeOnFadeBoxEvent(BrodcastCollider brodcastCollider)
    {
        SwitchState(brodcastCollider);
    }

    private void DragAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                // Saved on each press, so the return goes to this press's start rather than an
                // earlier one.
                dragStart[brodcastCollider] = brodcastCollider.transform.position;
                SwitchState(brodcastCollider);
                break;
            case InputPhase.InputEnded:
                // A release with no recorded start, or from a non-Drag or excluded collider,
                // leaves it where it is.
                if (brodcastCollider.Drag && !excludedFromReturn.Contains(brodcastCollider) && dragStart.ContainsKey(brodcastCollider))
                {
                    brodcastCollider.transform.position = dragStart[brodcastCollider];
                }
                break;
        }
    }

    private void SwitchState(BrodcastCollider brodcastCollider)
    {
        GameObject[] targets;
        // Names not in the dictionary do nothing and raise no event.
        if (!targetDictionary.TryGetValue(brodcastCollider.name, out targets))
        {
            return;
        }
        foreach (GameObject target in targets)
        {
            // Each target flips on its own, so [active, inactive] becomes [inactive, active].
            target.SetActive(!target.activeSelf);
        }
        if (OnStateChange != null)
        {
            OnStateChange(brodcastCollider);
        }
    }
}
