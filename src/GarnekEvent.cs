/*
 * Reacts to objects entering this trigger. The first entry swaps the enter and exit state objects
 * and plays the second clip on eventFeedback; exit undoes both and puts back the clip cached in
 * Start. If the entering object is ziele, releasing the left mouse button while it is still inside
 * fires the BonusComplexEvent on this object, if there is one. Separately, each press and release
 * on ziele toggles the two lid objects.
 */
using UnityEngine;

public class GarnekEvent : MonoBehaviour {

    public GameObject eventStateOnEnter;
    public GameObject eventStateOnExit;
    public GameObject ziele;
    public GameObject dzbanek;
    public GameObject zielePokrywkaClosed;
    public GameObject zielePokrywkaOpen;
    public GameObject eventFeedback;

    private AnimationClip original;
    public AnimationClip second;

    private BrodcastCollider zieleEvent;
    private bool enterBlocker = false;
    private bool drop = false;

	void Start () {

        zieleEvent = ziele.GetComponent<BrodcastCollider>();
        zieleEvent.Input += MoveAction;
        
        // Cached here so OnTriggerExit can restore the clip that OnTriggerEnter replaces with
        // second.
        original = eventFeedback.GetComponent<Animation>().clip;

	}
	

    void MoveAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                SwitchPokrywka();
                break;
            case InputPhase.InputEnded:
                SwitchPokrywka();
                break;
        }

    }

    void SwitchPokrywka ()
    {
        // Both lid objects are flipped rather than set. Began and ended both call this, so the
        // pair changes while input is held and changes back on release.
        zielePokrywkaOpen.SetActive(!zielePokrywkaOpen.activeSelf);
        zielePokrywkaClosed.SetActive(!zielePokrywkaClosed.activeSelf);
    }

    void OnTriggerEnter(Collider other)
    {
        // enterBlocker ignores further entries until OnTriggerExit clears it, so overlapping
        // colliders run the enter steps only once.
        if (enterBlocker)
            return;
        enterBlocker = true;
            
            if (other.gameObject == ziele)
            {
                drop = true;
            }

            eventStateOnEnter.SetActive(false);
            eventStateOnExit.SetActive(true);

            eventFeedback.GetComponent<Animation>().clip = second;
            eventFeedback.GetComponent<Animation>().Play();
    }

    void OnTriggerExit(Collider other)
    {
        // Any object leaving clears drop, not only ziele.
        drop = false;
        eventStateOnEnter.SetActive(true);
        eventStateOnExit.SetActive(false);

        eventFeedback.GetComponent<Animation>().Stop();
        eventFeedback.GetComponent<Animation>().clip = original;
        enterBlocker = false;    

    }

    void Update()
    {
        // GetMouseButtonUp is true only on the release frame, and drop is cleared right after, so
        // the event fires at most once per entry.
        if (drop && Input.GetMouseButtonUp(0))
        {
            if (GetComponent<BonusComplexEvent>())
            {
                GetComponent<BonusComplexEvent>().FireEvent();
            }
            drop = false;

        }
    }
}
