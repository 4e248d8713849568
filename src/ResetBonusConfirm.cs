/*
 * Slides interfaceContainer between its starting position and a shown position at height 536.
 * Reset, accept and reject all share one handler, and a press on any of them starts the slide.
 * Each finished slide flips isInterfaceDown, so the next press goes the other way. The audio plays
 * only when reset opens the panel, and any other press stops it.
 */
using UnityEngine;
using System.Collections;

public class ResetBonusConfirm : MonoBehaviour {

    public GameObject interfaceContainer;

    private Vector3 interfaceHidePosition;
    private Vector3 interfaceShowPosition;


    public BrodcastCollider reset;
    public BrodcastCollider accept;
    public BrodcastCollider reject;

    private bool isInterfaceDown;

	// Use this for initialization
	void Start () {
        interfaceHidePosition = interfaceContainer.transform.position;
        // The shown position keeps the starting x and z and changes only the height.
        interfaceShowPosition = new Vector3(interfaceHidePosition.x, 536, interfaceHidePosition.z);

		reset.Input += new BrodcastCollider.InputEventHandler(SettingsAction);
		accept.Input += new BrodcastCollider.InputEventHandler(SettingsAction);
		reject.Input += new BrodcastCollider.InputEventHandler(SettingsAction);
	}
	

    void SettingsAction (InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {

        switch (inputPhase)
        {
            case InputPhase.InputBegan:

                // Audio plays only for reset while the panel is up. Accept, reject, or reset while
                // it is down all stop it.
                if (brodcastCollider == reset && !isInterfaceDown)
                {
                    audio.Play();
                }
                else
                {
                    audio.Stop();
                }
                // StopCoroutine by name halts coroutines that were started by name, as the next
                // line does, so together the two steps keep at most one slide running.
                StopCoroutine("MoveInterface");
                StartCoroutine("MoveInterface");


                break;
            case InputPhase.InputEnded:
                break;

        }

    }

    IEnumerator MoveInterface () {
        float liftSpeed = 10f;
        float weight = 0f;

        // The direction is read once at start, and the state flips only when the move finishes. A
        // press during a slide stops the move and starts it again the same way.
        if (isInterfaceDown)
        {
            while (interfaceContainer.transform.position != interfaceHidePosition)
            {
                // weight grows by ten per second and is never capped. Because Lerp clamps t, once
                // weight reaches 1 the position lands exactly on the target and the loop ends. At
                // 60 fps that takes six frames (0.167 per frame).
                weight = weight + Time.deltaTime * liftSpeed;
                interfaceContainer.transform.position = Vector3.Lerp(interfaceContainer.transform.position, interfaceHidePosition, weight);
                yield return new WaitForEndOfFrame();
            }

        }
        else
        {
            while (interfaceContainer.transform.position != interfaceShowPosition)
            {
                weight = weight + Time.deltaTime * liftSpeed;
                interfaceContainer.transform.position = Vector3.Lerp(interfaceContainer.transform.position, interfaceShowPosition, weight);
                yield return new WaitForEndOfFrame();
            }

        }
       
        isInterfaceDown = !isInterfaceDown;
    }
}
