/*
 * Registers the main menu's buttons and animals as targets in the scene's targetDictionary, keyed
 * by collider name, after Start adds the drag delegates.
 */
using UnityEngine;

public class TargetsCollectorMainMenu : MonoBehaviour {
	/// <summary>
	/// Arrays let one key hold several objects; the one-slot size is only a default that the
	/// Inspector may change.
	/// </summary>
	public GameObject[] btnCzytaj = new GameObject[1];
	public GameObject[] btnSluchaj = new GameObject[1];
	public GameObject[] btnCzytajRazem = new GameObject[1];
	public GameObject[] krowa = new GameObject[1];
	public GameObject[] owca = new GameObject[1];
	// Use this for initialization
	void Start () {
		Scene.Instance.AddDragDelegates();
		InitObjects();
	}
	
	public void InitObjects()
	{
		Scene.Instance.targetDictionary.Add("btnCzytajCollider",btnCzytaj);
		Scene.Instance.targetDictionary.Add("btnSluchajCollider",btnSluchaj);
		Scene.Instance.targetDictionary.Add("btnTogetherCollider",btnCzytajRazem);
		
		Scene.Instance.targetDictionary.Add("krowaCollider",krowa);
		Scene.Instance.targetDictionary.Add("owcaCollider",owca);
	}
}
