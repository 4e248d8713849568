/*
 * When FadeBox raises its switch event, asks Scene.Instance to change state using this object's
 * BrodcastCollider. FadeBox.Instance must already be set when Start runs.
 */
using UnityEngine;

public class FadeBoxEventListener : MonoBehaviour {

	// Use this for initialization
	void Start () {

		FadeBox.Instance.FadeBoxSwitchAction += new FadeBox.FadeBoxSwitchActionEventHandler(SwitchListener);
	}
	
	void SwitchListener() {

		Scene.Instance.StateChangeOnFadeBoxEvent(GetComponent<BrodcastCollider>());

	}


}
