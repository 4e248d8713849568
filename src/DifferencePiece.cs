/*
 * Marks a difference as found and fades its material's _Cutoff from 0.9 to 0.1 over 0.4 seconds
 * with an iTween value tween that calls cutoutUpdate on each step; hide sets the cutoff back to 1.
 */
using UnityEngine;
using System.Collections;

public class DifferencePiece : MonoBehaviour {
	
	public byte pairId;
	public bool found = false;

	public void show() {
		
		found = true;
		
		Hashtable ht = new Hashtable();
		
		ht.Add("from", 0.9f);
		ht.Add("to", 0.1f);
		ht.Add("time", 0.4f);
		ht.Add("onupdate", "cutoutUpdate");
		ht.Add("easetype", iTween.EaseType.easeInCubic);
		
		iTween.ValueTo(gameObject, ht);
		
	}
	
	
	public void hide() {
		found = false;
		renderer.material.SetFloat("_Cutoff", 1);
	}
	
	private void cutoutUpdate(float value) {
		
		renderer.material.SetFloat("_Cutoff", value);
		
	}	
	
}
