/*
 * Runs the splash screen: after 1.8 seconds Obj is reparented under Sznur, and touching the skip
 * collider stops the audio and loads MainMenu.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {
	
	public GameObject Obj;
	public GameObject Sznur;
	public BrodcastCollider skip;
	// Use this for initialization
	void Start () {
		StartCoroutine("DoParent");
		skip.Input+=Skip;
	}
	
	IEnumerator DoParent()
	{
		yield return new WaitForSeconds(1.8f);
		Obj.transform.parent=Sznur.transform;
	}
	
	void Skip(InputPhase inputPhase, BrodcastCollider brodcastCollider)
	{
		// Only InputBegan acts; other input phases do nothing.
		switch(inputPhase)
		{
			case InputPhase.InputBegan:
				gameObject.audio.Stop();
				SplashEnd();
				break;	
		}
	}
	
	public void SplashEnd()
	{
		Application.LoadLevel("MainMenu");
	}
}
