/*
 * Plays handPhone and sheepState clips. A DragNdrop report with true plays the first hand clip,
 * first toggling the sheep back if it is down. A report with false, or the start of a bonus, plays
 * the second hand clip.
 */
using UnityEngine;

public class SheepBath : MonoBehaviour {

	public Animation handPhone;
	
	private bool sheepStateDown = false;
	
	public Animation sheepState;
	public GameObject sheepMouth;
	public GameObject sheepEyes;
	
	private string[] handAnimName = {"owcaRekaTelefon", "owcaRekaTelefonPowrot"};
	private string[] sheepStateAnimName = {"owcaZanurzenie", "owcaWynurzenie"};

	void Start () {
		DragNdrop.Instance.SourceInCollider += EventListener;

        // BonusButton may be absent, so the bonus listener is attached only when its instance
        // exists.
        if(BonusButton.Instance != null)
        BonusButton.Instance.OnBonusStart += BonusEventListener;

    }

    private void BonusEventListener()
    {
       EventListener(false);
    }

	
	private void EventListener (bool onEvent)
	{
		
		if (onEvent)
		{
			if (sheepStateDown)
			{
				SheepStateListener();
			}
			handPhone.Play(handAnimName[0]);
		}
		else
        {
			handPhone.Play(handAnimName[1]);
		}
	}
	
	public void SheepStateListener () 
	{
		// Each call alternates: the first clip with mouth off and eyes on, then the second clip
		// with mouth on and eyes off.
		if (!sheepStateDown)
        {
			sheepState.Play(sheepStateAnimName[0]);
			sheepMouth.SetActive(false);
			sheepEyes.SetActive(true);
	
			sheepStateDown = true;
		}
		else
        {
			sheepState.Play(sheepStateAnimName[1]);
			sheepMouth.SetActive(true);
			sheepEyes.SetActive(false);
	
			sheepStateDown = false;
		}
	}
}
