/*
 * Slides a text container between a shown and a hidden height through a BrodcastCollider button
 * that is dragged or tapped. Start fixes both positions relative to the button. On release,
 * VisibilityAction either toggles or snaps back. A toggle sets containerMove, which Update turns
 * into a per-frame lerp, and Update keeps this object's y at the button's offset from its starting
 * y.
 */
using UnityEngine;

/// <summary>
/// It's container for extensan text, who can show/hide.
/// Sliding use Scene Slider class and button use BrodcastCollider
/// </summary>
public class TextContainer : MonoBehaviour {

    public BrodcastCollider showHideButton;
    public GameObject showHideDirectionArrow;

    private Vector3 containerHidePosition;
    private Vector3 containerShowPosition;
    /// <summary>
    /// Destination of the next toggle. It is set opposite to the starting state and reset after
    /// each slide finishes.
    /// </summary>
    private Vector3 containerNextPosition;
    private float showY;
    private float showHideButtonStartY;
    private Vector3 releaseBtnPosition;
    private Vector3 inputBeginBtnPosition;
    private bool containerMove;
    /// <summary>
    /// Lerp parameter for ContainerMove; Update sets it back to 0 whenever no slide runs.
    /// </summary>
    private float weight;



    #region Chroni kontener przed wyjściem nagłowka poza ekran. 

    private bool isContainerVisible = true;
    /// <summary>
    /// Distance from the shown to the hidden position, and the basis of the drag threshold.
    /// </summary>
    private float hideY = 300f;

    private delegate void ChangeVisibleEventHandler();

    private event ChangeVisibleEventHandler OnChangeVisible;

    #endregion

    #region Calculations for Container move

    private float liftSpeed = 10f;

    #endregion

    private void Awake() {
        TextEngine.Instance.OnStarszakButtonPosition += (btnYposition) => {
            showHideButton.transform.position = new Vector3(
                showHideButton.transform.position.x,
                btnYposition,
                showHideButton.transform.position.z
            );
        };

        TextEngine.Instance.OnStarszakHidePosition += (sYposition) => {
            hideY = sYposition;
        };
    }

    private void Start() {
        showHideButtonStartY = showHideButton.transform.position.y;

        // The positions are fixed here, so a hideY that arrives after Start does not move them.
        // For example, a button at y 100 with hideY 300 gives a hidden y of 400.
        containerHidePosition = new Vector3(
            showHideButton.gameObject.transform.position.x,
            showHideButton.gameObject.transform.position.y + hideY,
            showHideButton.gameObject.transform.position.z
        );
        containerShowPosition = new Vector3(
            showHideButton.gameObject.transform.position.x,
            showHideButton.gameObject.transform.position.y + showY,
            showHideButton.gameObject.transform.position.z
        );

        Scene.Instance.ExcludeDragReturnPosition(showHideButton);

        if (isContainerVisible) {
            showHideButton.gameObject.transform.position = containerShowPosition;
            containerNextPosition = containerHidePosition;
        } else {
            showHideButton.gameObject.transform.position = containerHidePosition;
            containerNextPosition = containerShowPosition;
        }

        SetSlideOffset();

        // Subscribed after the first call, so the clamp range is swapped again on every toggle.
        OnChangeVisible += SetSlideOffset;

        showHideButton.Input += VisibilityAction;
    }

    private void VisibilityAction(InputPhase inputPhase, BrodcastCollider brodcastCollider) {
        switch (inputPhase) {
            case InputPhase.InputBegan:
                inputBeginBtnPosition = showHideButton.transform.position;
                break;
            case InputPhase.InputEnded:
                releaseBtnPosition = showHideButton.transform.position;

                // A release toggles if it is within hideY - 20 of the target or the button did not
                // move. With hideY 300 and a target at 400, a release at 150 gives 250 < 280 and
                // toggles. A release at 110 gives 290, so the button snaps back.
                if (Mathf.Abs(containerNextPosition.y - releaseBtnPosition.y) < (hideY - 20) || inputBeginBtnPosition == releaseBtnPosition) {
                    containerMove = true;
                    isContainerVisible = !isContainerVisible;
                    // Negating the z scale flips the arrow to face the other way.
                    showHideDirectionArrow.transform.localScale = new Vector3(
                        showHideDirectionArrow.transform.localScale.x,
                        showHideDirectionArrow.transform.localScale.y,
                        showHideDirectionArrow.transform.localScale.z * -1
                    );
                    if (OnChangeVisible != null)
                        OnChangeVisible();
                } else {
                    if (isContainerVisible)
                        showHideButton.gameObject.transform.position = containerShowPosition;
                    else
                        showHideButton.gameObject.transform.position = containerHidePosition;
                }
                break;
            case InputPhase.InputFocusOn:
                break;

            case InputPhase.InputFocusOff:
                break;

            default:
                break;
        }
    }

    private void ContainerMove() {
        // The weight grows by 6 per second, so a slide takes about a sixth of a second;
        // Vector3.Lerp clamps values above 1.
        weight += Time.deltaTime * (liftSpeed - 4);

        showHideButton.gameObject.transform.position = Vector3.Lerp(releaseBtnPosition, containerNextPosition, weight);

        // Rounding ends the slide near the target; the target then becomes the opposite state.
        if (Mathf.Round(showHideButton.gameObject.transform.position.y) == Mathf.Round(containerNextPosition.y)) {

            containerMove = false;

            if (isContainerVisible)
                containerNextPosition = containerHidePosition;
            else
                containerNextPosition = containerShowPosition;
        }
    }

    private void SetSlideOffset() {
        if (isContainerVisible) {
            showHideButton.ClampYmin = 0f;
            showHideButton.ClampYmax = hideY;
        } else {
            showHideButton.ClampYmin = hideY;
            showHideButton.ClampYmax = 0f;
        }
    }

    private void Update() {
        if (containerMove) {
            ContainerMove();
        } else {
            weight = 0;
        }

        // Ruch kontenera
        transform.position = new Vector3(
            transform.position.x,
            showHideButton.transform.position.y - showHideButtonStartY,
            transform.position.z
        );

    }
}
