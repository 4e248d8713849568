using UnityEngine;

public class DragNdrop : MonoBehaviour
{
    public static DragNdrop Instance;

    public delegate void SourceInColliderEventHandler(bool inCollider);
    public event SourceInColliderEventHandler SourceInCollider;

    private void Awake()
    {
        Instance = this;
    }

    public void ResetColliders()
    {
    }
}
