using UnityEngine;

public class OwcaRecznik : MonoBehaviour
{
    public static OwcaRecznik Instance;

    public delegate void ReleaseEventHandler();
    public event ReleaseEventHandler OnRelease;

    private void Awake()
    {
        Instance = this;
    }
}
