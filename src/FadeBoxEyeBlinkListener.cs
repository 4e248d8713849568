/*
 * Keeps this object active only while FadeBox reports the switch as shown. Start subscribes first
 * and then deactivates the object, so the handler stays registered and can turn the object back
 * on.
 */
using UnityEngine;

public class FadeBoxEyeBlinkListener : MonoBehaviour {

	// Use this for initialization
	void Start () {

		FadeBox.Instance.FadeBoxEyeBlink += new FadeBox.FadeBoxEyeBlinkEventHandler(EyeBlinkListener);
		gameObject.SetActive(false);

	}

	void EyeBlinkListener(bool active) {

		if(active) {

			gameObject.SetActive(true);

		}
		else{
			gameObject.SetActive(false);
		}

	}

}
