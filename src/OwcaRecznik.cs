/*
 * Turns the end of a press on its own BrodcastCollider into OnRelease. That collider raises
 * InputEnded only when the pointer is on it or Drag is set.
 */
using UnityEngine;

/// <summary>
/// The towel: tells when it is let go.
/// </summary>
[RequireComponent(typeof(BrodcastCollider))]
public class OwcaRecznik : MonoBehaviour
{
    public static OwcaRecznik Instance;

    public delegate void ReleaseEventHandler();
    public event ReleaseEventHandler OnRelease;

    void Awake()
    {
        Instance = this;
        // Subscribes in Awake, before any Start, so no release is missed.
        GetComponent<BrodcastCollider>().Input += ReleaseAction;
    }

    private void ReleaseAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        if (inputPhase == InputPhase.InputEnded && OnRelease != null)
        {
            OnRelease();
        }
    }
}
