using UnityEngine;

public class FindDifferences : MonoBehaviour
{
    public static FindDifferences Instance;

    public delegate void CounterSetEventHandler(int counter);
    public delegate void CounterDecreaseEventHandler();
    public event CounterSetEventHandler CounterSet;
    public event CounterDecreaseEventHandler CounterDecrease;

    private void Awake()
    {
        Instance = this;
    }
}
