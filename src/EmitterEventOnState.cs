/*
 * Start records whether each assigned particle system's GameObject is active, in a dictionary
 * keyed by the system. Update walks the same array and checks each system's active flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class EmitterEventOnState : MonoBehaviour {

	public ParticleSystem[] particleSystem = new ParticleSystem[1];

	Dictionary<ParticleSystem, bool>dict = new Dictionary<ParticleSystem,bool >();

	void Start() {

		foreach(ParticleSystem system in particleSystem) {

			if(system != null) {

				// Dictionary.Add throws on a duplicate key, so a system listed twice in the array
				// fails here.
				dict.Add(system, system.gameObject.active);

			}

		}

	}

	void Update() {

		foreach(ParticleSystem system in particleSystem) {

			if(system != null) {

				if(system.gameObject.active == true) {

				}

			}


		}


	}


}
