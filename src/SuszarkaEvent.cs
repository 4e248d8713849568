/*
 * Pressing suszarka rotates it by -160 degrees about z, sets its scale to (-1,1,1), shows
 * eventStateOnClick and plays audio. Release hides the state object, stops the audio, and after
 * 0.2 seconds with the collider off plays suszarka's animation. An entry into this trigger plays
 * spinkaFall at most once per ten-second window, then spinkaBack. The Animation component is
 * disabled after each clip, and BonusComplexEvent fires on every entry.
 */
using UnityEngine;
using System.Collections;

public class SuszarkaEvent : MonoBehaviour {

    public GameObject eventStateOnClick;

    public BrodcastCollider suszarka;
    public Animation spinka;

    private Quaternion startRotation;
    private Vector3 startSize;
    private Vector3 spinkaStartPos;

    private bool animBlocker = false;

	// Use this for initialization
	void Start () {

        startRotation = Quaternion.identity;
        startSize = suszarka.gameObject.transform.localScale;

        suszarka.Input += new BrodcastCollider.InputEventHandler(Rotator);

      
	}
	


    void OnTriggerEnter(Collider other)
    {
        // animBlocker keeps repeated entries from restarting the fall until SpinkaReturn clears it
        // ten seconds later. The BonusComplexEvent below still fires on every entry.
        if (!animBlocker)
        {
            spinka.enabled = true;
            // Stop rewinds spinkaFall, so Play starts it from its first frame.
            spinka.Stop("spinkaFall");
            spinka.Play("spinkaFall");
            StartCoroutine("SpinkaAnimationDisable");
            StartCoroutine("SpinkaReturn");
        }
        animBlocker = true;

        if(GetComponent<BonusComplexEvent>())
            GetComponent<BonusComplexEvent>().FireEvent();

    }

    void OnTriggerExit(Collider other)
    {

       
    }

    IEnumerator SpinkaAnimationDisable ()
    {
        // Checks once per frame until no clip plays, then disables the component.
        while (spinka.animation.isPlaying)
        {
            yield return new WaitForEndOfFrame(); ;
        }
        spinka.enabled = false;

    }

    IEnumerator SuszarkaRestartPosition () 
    {
        // The collider stays off during the 0.2-second wait, so no new press reaches suszarka
        // before its animation starts.
        suszarka.collider.enabled = false;
        yield return new WaitForSeconds(0.2f);
        suszarka.animation.Play();
        suszarka.collider.enabled = true;  
    }


   void Rotator (InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {

        switch (inputPhase)
        {
            case InputPhase.InputBegan:

                // Rotate is relative, so each press adds another -160 degrees about z to the
                // current rotation.
                suszarka.gameObject.transform.Rotate(0, 0, -160);
                suszarka.gameObject.transform.localScale = new Vector3(-1, 1, 1);
                eventStateOnClick.SetActive(true);
                audio.Play();

                break;

            case InputPhase.InputEnded:

                StartCoroutine("SuszarkaRestartPosition");
                eventStateOnClick.SetActive(false);
                audio.Stop();
                break;
        }

    }

    IEnumerator SpinkaReturn()
    {
        yield return new WaitForSeconds(10f);
        
        spinka.enabled = true;
        spinka.Play("spinkaBack");
        StartCoroutine("SpinkaAnimationDisable");
        // Clearing the blocker here lets the next trigger entry play spinkaFall again.
        animBlocker = false;
    }
}
