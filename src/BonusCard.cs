using UnityEngine;

public class BonusCard : MonoBehaviour
{
    public static BonusCard Instance;

    public delegate void FireEmmiterEventHandler();
    public event FireEmmiterEventHandler FireEmmiter;

    private void Awake()
    {
        Instance = this;
    }
}
