using UnityEngine;

/// <summary>
/// Input of a tappable object: casts the pointer through every camera each frame and tells its
/// listeners when a press begins on its BoxCollider, leaves or comes back to it, and ends.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class BrodcastCollider : MonoBehaviour
{
    public delegate void InputEventHandler(InputPhase inputPhase, BrodcastCollider brodcastCollider);
    public event InputEventHandler Input;

    public bool Drag;
    public float ClampYmin;
    public float ClampYmax;

    private bool pressed;
    private bool focus;
    private Camera pressCamera;
    private Vector3 dragOffset;
    private float pressY;

    private bool PointerOnMe(out Camera hitCamera)
    {
        RaycastHit hit;
        foreach (Camera cam in Camera.allCameras)
        {
            if (Physics.Raycast(cam.ScreenPointToRay(UnityEngine.Input.mousePosition), out hit, Mathf.Infinity))
            {
                hitCamera = cam;
                return hit.collider == collider;
            }
        }
        hitCamera = null;
        return false;
    }

    private void Raise(InputPhase inputPhase)
    {
        if (Input != null)
        {
            Input(inputPhase, this);
        }
    }

    void Update()
    {
        Camera hitCamera;
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            if (PointerOnMe(out hitCamera))
            {
                pressed = focus = true;
                pressCamera = hitCamera;
                pressY = transform.position.y;
                dragOffset = transform.position - pressCamera.ScreenToWorldPoint(UnityEngine.Input.mousePosition);
                Raise(InputPhase.InputBegan);
            }
            return;
        }
        if (!pressed)
        {
            return;
        }
        if (UnityEngine.Input.GetMouseButton(0))
        {
            if (Drag)
            {
                DragMove();
            }
            bool onMe = PointerOnMe(out hitCamera);
            if (focus != onMe)
            {
                focus = onMe;
                Raise(onMe ? InputPhase.InputFocusOn : InputPhase.InputFocusOff);
            }
        }
        else
        {
            pressed = false;
            if (PointerOnMe(out hitCamera) || Drag)
            {
                Raise(InputPhase.InputEnded);
            }
        }
    }

    /// <summary>
    /// Follows the pointer keeping z; with a clamp set only y moves, within the clamp around the
    /// height at the press.
    /// </summary>
    private void DragMove()
    {
        Vector3 target = pressCamera.ScreenToWorldPoint(UnityEngine.Input.mousePosition) + dragOffset;
        if (ClampYmin != 0 || ClampYmax != 0)
        {
            target = new Vector3(transform.position.x, Mathf.Clamp(target.y, pressY - ClampYmin, pressY + ClampYmax), transform.position.z);
        }
        transform.position = new Vector3(target.x, target.y, transform.position.z);
    }
}
