/*
 * Listens for scene state changes and, when the reporting collider is in eventObjects, reports
 * this object's own collider as an event.
 */
using UnityEngine;
using System.Collections.Generic;

public class SimpleObjectEvent : MonoBehaviour 
{
	public List<BrodcastCollider> eventObjects=new List<BrodcastCollider>();
	
	// Use this for initialization
	void Start ()
	{
		Scene.Instance.OnStateChange += OnStateChangeTrigger;
	}
	
	void OnStateChangeTrigger (BrodcastCollider brodcastCollider) 
	{
		if(eventObjects.Contains(brodcastCollider))
		{
			Scene.Instance.OnEventStateChange( GetComponent<BrodcastCollider>() );
		}
	}
}
