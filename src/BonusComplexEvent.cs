using UnityEngine;

/// <summary>
/// Beside a page's multi-step puzzle: firing it marks the loaded page's bonus as found, for good.
/// </summary>
public class BonusComplexEvent : MonoBehaviour
{
    public void FireEvent()
    {
        Preferences.Instance.SetBonusFound(Application.loadedLevelName);
    }
}
