/*
 * Registers this scene's draggable targets with the shared Scene singleton. Start first calls
 * Scene.Instance.AddDragDelegates and then InitObjects, which adds each inspector-filled
 * GameObject array to Scene.Instance.targetDictionary under a fixed string key. The drag handling
 * elsewhere in Scene then finds the objects for a target by that key.
 */
using UnityEngine;

/// <summary>
/// 			TargetCollector Scene7
/// </summary>
public class TargetsCollectorScene7 : MonoBehaviour {

	/// <summary>
	/// Array sizes given here are only defaults; arrays assigned in the Unity inspector replace
	/// them.
	/// </summary>
	public GameObject[] zegar = new GameObject[1];
	public GameObject[] pokrywka = new GameObject[1];
	public GameObject[] zaslonaL = new GameObject[2];
	public GameObject[] zaslonaR = new GameObject[2];
	public GameObject[] miska = new GameObject[1];
	public GameObject[] star1 = new GameObject[1];
	public GameObject[] star2 = new GameObject[1];
	public GameObject[] star3 = new GameObject[1];
	public GameObject[] star4 = new GameObject[1];
	public GameObject[] star5 = new GameObject[1];
	public GameObject[] ogien1 = new GameObject[2];
	public GameObject[] ogien2 = new GameObject[2];
	public GameObject[] ogien3 = new GameObject[2];
	public GameObject[] ogien4 = new GameObject[2];
	public GameObject[] krowa = new GameObject[1];

	void Start() {
		Scene.Instance.AddDragDelegates();
		InitObjects();
	}

	public void InitObjects() {
		// Keys do not follow the field names everywhere, so the keys used by the colliders must
		// match these strings. For example, zaslonaL is stored under firankaColliderL, and the
		// star arrays use keys without a Collider suffix.
		Scene.Instance.targetDictionary.Add("zegarCollider", zegar);
		Scene.Instance.targetDictionary.Add("pokrywkaCollider", pokrywka);
		Scene.Instance.targetDictionary.Add("firankaColliderL", zaslonaL);
		Scene.Instance.targetDictionary.Add("firankaColliderR", zaslonaR);
		Scene.Instance.targetDictionary.Add("miskaCollider", miska);
		Scene.Instance.targetDictionary.Add("star1", star1);
		Scene.Instance.targetDictionary.Add("star2", star2);
		Scene.Instance.targetDictionary.Add("star3", star3);
		Scene.Instance.targetDictionary.Add("star4", star4);
		Scene.Instance.targetDictionary.Add("star5", star5);
		Scene.Instance.targetDictionary.Add("ogien1Collider", ogien1);
		Scene.Instance.targetDictionary.Add("ogien2Collider", ogien2);
		Scene.Instance.targetDictionary.Add("ogien3Collider", ogien3);
		Scene.Instance.targetDictionary.Add("ogien4Collider", ogien4);
		Scene.Instance.targetDictionary.Add("krowaCollider", krowa);
	}
}
