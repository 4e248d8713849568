/*
 * Registers a single target, krowa, under krowaCollider after the scene's drag delegates are
 * added.
 */
using UnityEngine;

public class TargetsCollectorScene10 : MonoBehaviour {
	public GameObject[] krowa = new GameObject[1];

	// Use this for initialization
	void Start () {
		Scene.Instance.AddDragDelegates();
		InitObjects();
	}
	
	public void InitObjects()
	{
		Scene.Instance.targetDictionary.Add("krowaCollider", krowa);
	}
}
