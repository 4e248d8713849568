/*
 * Registers four targets, kurek, mydlo, kaczka and owca, under their collider names after Start
 * adds the scene's drag delegates.
 */
using UnityEngine;

public class TargetsCollectorScene2 : MonoBehaviour {
	/// <summary>
	/// kurek defaults to two slots so its key can hold two objects.
	/// </summary>
	public GameObject[] kurek = new GameObject[2];
	public GameObject[] mydlo = new GameObject[1];
	public GameObject[] kaczka = new GameObject[1];
	public GameObject[] owca = new GameObject[1];

	// Use this for initialization
	void Start () {
		Scene.Instance.AddDragDelegates();
		InitObjects();
	}
	
	public void InitObjects()
	{
		Scene.Instance.targetDictionary.Add("kurekCollider",kurek);
		Scene.Instance.targetDictionary.Add("mydloCollider", mydlo);
		Scene.Instance.targetDictionary.Add("kaczkaCollider", kaczka);
		Scene.Instance.targetDictionary.Add("owcaCollider", owca);
	}
}
