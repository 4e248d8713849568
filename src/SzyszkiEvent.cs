/*
 * Links two BrodcastColliders so that dragging one moves the other the opposite way within the y
 * band 584 to 657. A press on either records it as active and detaches the handler from the other,
 * so only one drag is tracked. Release reattaches that handler. While dragging, Update keeps the
 * two heights summing to minY plus maxY. On release, both pieces get clamp distances from their
 * current heights to the band edges.
 */
using UnityEngine;

public class SzyszkiEvent : MonoBehaviour {

    public BrodcastCollider szyszkaL;
    public BrodcastCollider szyszkaP;

    bool drag;
    BrodcastCollider activeCollider;

    float minY = 584;
    float maxY = 657;

    void Start()
    {

        Scene.Instance.ExcludeDragReturnPosition(szyszkaL);
        Scene.Instance.ExcludeDragReturnPosition(szyszkaP);

        szyszkaL.Input += MoveAction;
        szyszkaP.Input += MoveAction;

    }

    void MoveAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {

        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                activeCollider = brodcastCollider;
                if (brodcastCollider == szyszkaL)
                {
                    // With the other piece unsubscribed, a press on it while this one is held
                    // reaches no handler here, so activeCollider cannot switch mid-drag.
                    szyszkaP.Input -= MoveAction;
                }
                else
                {
                    szyszkaL.Input -= MoveAction;
                }

                drag = true;

                break;
            case InputPhase.InputEnded:
                if (brodcastCollider == szyszkaL)
                {
                    szyszkaP.Input += MoveAction;
                }
                else
                {
                    szyszkaL.Input += MoveAction;
                }

                drag = false;
                // ClampYmax is the released piece's room up to maxY, and ClampYmin is its room
                // down to minY. At y 600 these are 57 and 16.
                brodcastCollider.ClampYmax = (maxY - brodcastCollider.transform.position.y);
                brodcastCollider.ClampYmin = (brodcastCollider.transform.position.y - minY);

                if (brodcastCollider == szyszkaL)
                {
                    // The other piece sits at 1241 minus this height, so its room up equals this
                    // piece's room down, and the reverse. At 600 it sits at 641, with 16 up and 57
                    // down.
                    szyszkaP.ClampYmax = (brodcastCollider.transform.position.y - minY);
                    szyszkaP.ClampYmin = (maxY - brodcastCollider.transform.position.y);
                }
                else
                {
                    szyszkaL.ClampYmax = (brodcastCollider.transform.position.y - minY);
                    szyszkaL.ClampYmin = (maxY - brodcastCollider.transform.position.y);

                }


                break;
        }

    }

    void MoveSimultaneous()
    {
        if (activeCollider == szyszkaL)
        {
            // Both branches give minY plus maxY minus the dragged height, so szyszkaL at 600 puts
            // szyszkaP at 641. Any active piece other than szyszkaL takes the else branch.
            szyszkaP.transform.position = new Vector3(szyszkaP.transform.position.x, (minY + (maxY - szyszkaL.transform.position.y)), szyszkaP.transform.position.z);
        }
        else
        {
            szyszkaL.transform.position = new Vector3(szyszkaL.transform.position.x, (maxY + (minY - szyszkaP.transform.position.y)), szyszkaL.transform.position.z);

        }
    }

    void Update()
    {
        if (drag)
        {
            MoveSimultaneous();
        }
    }


}
