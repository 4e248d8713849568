/*
 * In Awake, picks one entry of emmiters at random and collects the particle systems under it. It
 * plays them whenever GameFeedback or BonusCard raises FireEmmiter, subscribing only to those
 * instances present at Awake.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FeedbackEmmiter : MonoBehaviour {

	public List<GameObject> emmiters = new List<GameObject>();
	private ParticleSystem[] currentEmmiters;
	System.Random r = new System.Random();

	void Awake() {

		if(GameFeedback.Instance != null) {

			GameFeedback.Instance.FireEmmiter += new GameFeedback.FireEmmiterEventHandler(Fire);

		}

		if(BonusCard.Instance != null) {

			BonusCard.Instance.FireEmmiter += new BonusCard.FireEmmiterEventHandler(Fire);

		}

		// The upper bound of Random.Next is exclusive, so with 3 entries the index is 0, 1 or 2.
		// An empty list throws here.
		currentEmmiters = emmiters[r.Next(0, emmiters.Count)].GetComponentsInChildren<ParticleSystem>();
	
	}

	void Fire() {

		foreach(ParticleSystem _system in currentEmmiters) {
		
			_system.Play();
		}
	}

}
