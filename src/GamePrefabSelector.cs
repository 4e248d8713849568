/*
 * On wake, activates one randomly chosen object from the list and leaves the others unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePrefabSelector : MonoBehaviour {

	public List<GameObject> feedbackPrefab = new List<GameObject>();

	// Use this for initialization
	private void Awake () {
		System.Random s = new System.Random ();
		feedbackPrefab [s.Next(0,feedbackPrefab.Count)].SetActive(true);
	}
}
