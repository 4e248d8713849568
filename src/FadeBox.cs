/*
 * Holds a singleton box whose alpha steps up or down each time Fade is called. When the running
 * count of lit elements reaches zero, the box shows the kontakt switch and raises
 * FadeBoxEyeBlink(true). Touching the switch plays its sound and then raises FadeBoxSwitchAction.
 * FadeEvent components call Fade when they are disabled, and listener scripts subscribe through
 * Instance.
 */
using UnityEngine;
using System.Collections;

public class FadeBox : MonoBehaviour {

	public BrodcastCollider kontakt;
	
	private bool initialized;
	private float intensity = 0.4f;
	private float total = 1;

	public int fadeElements = 1;
	public float maxFade = 0.9f;
	
	private static FadeBox instance = null;
	public static FadeBox Instance { get {

			return instance; }

	}
	
	public event FadeBoxSwitchActionEventHandler FadeBoxSwitchAction;
	public event FadeBoxEyeBlinkEventHandler FadeBoxEyeBlink;
	
	public void Initialize() {
		if(initialized) return;
		if(Instance != null) {
		}
		instance = this;
		if(instance != null) initialized = true;
		
	}

	void Start() {

		kontakt.gameObject.SetActive(false);
		// intensity is the alpha step per element, so maxFade 0.9 over 3 fadeElements changes
		// alpha by 0.3 per Fade call.
		intensity = maxFade / fadeElements;
		total = fadeElements;
		Initialize();
		kontakt.Input += new BrodcastCollider.InputEventHandler(SwitchAction);

	}
	
	/// <summary>
	/// Waits frame by frame until the switch's audio clip finishes, then raises FadeBoxSwitchAction
	/// if anyone subscribed.
	/// </summary>
	IEnumerator LightOn()
	{
		
		kontakt.gameObject.audio.Play();
		while (kontakt.gameObject.audio.isPlaying)
		{
			yield return new WaitForEndOfFrame();
		}

		if(FadeBoxSwitchAction != null) FadeBoxSwitchAction();
		
	}
	
	
	void SwitchAction(InputPhase inputPhase,BrodcastCollider brodcastCollider) {
		switch(inputPhase)
		{
			case InputPhase.InputBegan:
				StartCoroutine("LightOn");
				
			break;
			case InputPhase.InputEnded:

			break;
		}

	}
	
	public void Fade(bool state) {
		
		if(this == null) return;
		
		if(state) {
			// total counts the elements still lit, all of them at start, so the box reveals the
			// switch once fadeElements more false calls than true calls have come.
			total += 1;
			renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, renderer.material.color.a - intensity);
		}
		else {
			
			total -= 1;
			renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, renderer.material.color.a + intensity);
		}
		
		// Every call rechecks the count, so a later true call after reaching zero hides the switch
		// again and raises FadeBoxEyeBlink(false).
		if(total <= 0) {
			
			if(GetComponent<BonusComplexEvent>()) GetComponent<BonusComplexEvent>().FireEvent();
			kontakt.gameObject.SetActive(true);
			if(FadeBoxEyeBlink != null) FadeBoxEyeBlink(true);
		}
		else {
			
			kontakt.gameObject.SetActive(false);
			if(FadeBoxEyeBlink != null) FadeBoxEyeBlink(false);
		}
		
		
	}

	public delegate void FadeBoxSwitchActionEventHandler();

	public delegate void FadeBoxEyeBlinkEventHandler(bool active);

}
