/*
 * A trigger collider that reports the single source object entering or leaving it, and can put
 * that source back where it stood at Start.
 */
using UnityEngine;

/// <summary>
/// A drop zone (a trigger collider) for one draggable source: tells when the source enters or
/// leaves it.
/// </summary>
public class DragNdrop : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so if several drop zones exist, the last one woken holds it.
    /// </summary>
    public static DragNdrop Instance;

    public delegate void SourceInColliderEventHandler(bool inCollider);
    public event SourceInColliderEventHandler SourceInCollider;

    public BrodcastCollider source;

    private Vector3 sourceStartPosition;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Recorded in Start, before any drag, as the position ResetColliders restores.
        sourceStartPosition = source.transform.position;
    }

    void OnTriggerEnter(Collider other)
    {
        Raise(other, true);
    }

    void OnTriggerExit(Collider other)
    {
        Raise(other, false);
    }

    private void Raise(Collider other, bool inCollider)
    {
        // Other colliders passing through are ignored.
        if (other.gameObject == source.gameObject && SourceInCollider != null)
        {
            SourceInCollider(inCollider);
        }
    }

    public void ResetColliders()
    {
        source.transform.position = sourceStartPosition;
        // Re-enables both colliders along with moving the source back.
        source.collider.enabled = true;
        collider.enabled = true;
    }
}
