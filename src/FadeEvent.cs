/*
 * Passes state to FadeBox.Instance whenever this component is disabled, including when its object
 * is deactivated or destroyed.
 */
using UnityEngine;

public class FadeEvent : MonoBehaviour {

	public bool state;

	void OnDisable() {

		if(FadeBox.Instance != null) FadeBox.Instance.Fade(state);

	}

}
