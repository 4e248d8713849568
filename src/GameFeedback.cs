using UnityEngine;

public class GameFeedback : MonoBehaviour
{
    public static GameFeedback Instance;

    public delegate void FireEmmiterEventHandler();
    public event FireEmmiterEventHandler FireEmmiter;

    private void Awake()
    {
        Instance = this;
    }
}
