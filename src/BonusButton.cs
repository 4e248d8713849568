using UnityEngine;

public class BonusButton : MonoBehaviour
{
    public static BonusButton Instance;

    public delegate void BonusStartEventHandler();
    public event BonusStartEventHandler OnBonusStart;

    private void Awake()
    {
        Instance = this;
    }
}
