/*
 * Registers the scene's six stars and two animals as targets in the scene's targetDictionary, once
 * Start has added the scene's drag delegates.
 */
using UnityEngine;

public class TargetsCollectorScene0 : MonoBehaviour {
	/// <summary>
	/// Each array holds the objects for one key; one slot is the default size, which the Inspector
	/// can change.
	/// </summary>
	public GameObject[] star1 = new GameObject[1];
	public GameObject[] star2 = new GameObject[1];
	public GameObject[] star3 = new GameObject[1];
	public GameObject[] star4 = new GameObject[1];
	public GameObject[] star5 = new GameObject[1];
	public GameObject[] star6 = new GameObject[1];
	public GameObject[] krowa = new GameObject[1];
	public GameObject[] owca = new GameObject[1];
	// Use this for initialization
	void Start () {
		Scene.Instance.AddDragDelegates();
		InitObjects();
	}
	
	public void InitObjects()
	{
		Scene.Instance.targetDictionary.Add("star1",star1);
		Scene.Instance.targetDictionary.Add("star2",star2);
		Scene.Instance.targetDictionary.Add("star3",star3);
		Scene.Instance.targetDictionary.Add("star4",star4);
		Scene.Instance.targetDictionary.Add("star5",star5);
		Scene.Instance.targetDictionary.Add("star6",star6);
		// The animal entries use head collider names as keys, while the stars use bare names.
		Scene.Instance.targetDictionary.Add("krowaGlowaCollider",krowa);
		Scene.Instance.targetDictionary.Add("owcaGlowaCollider",owca);
	}
}
