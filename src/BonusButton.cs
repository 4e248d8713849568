using UnityEngine;

/// <summary>
/// A page's bonus button: a press plays its own animation and sound and tells the page.
/// </summary>
[RequireComponent(typeof(BrodcastCollider))]
public class BonusButton : MonoBehaviour
{
    public static BonusButton Instance;

    public delegate void BonusStartEventHandler();
    public event BonusStartEventHandler OnBonusStart;

    void Awake()
    {
        Instance = this;
        GetComponent<BrodcastCollider>().Input += PressAction;
    }

    private void PressAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        if (inputPhase != InputPhase.InputBegan)
        {
            return;
        }
        if (OnBonusStart != null)
        {
            OnBonusStart();
        }
        animation.Play();
        audio.Play();
    }
}
