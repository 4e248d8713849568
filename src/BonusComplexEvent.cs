using UnityEngine;

public class BonusComplexEvent : MonoBehaviour
{
    public void FireEvent()
    {
    }
}
