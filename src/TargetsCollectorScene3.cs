/*
 * Registers seven targets in the scene's targetDictionary under collider-name keys once Start has
 * added the scene's drag delegates.
 */
using UnityEngine;

public class TargetsCollectorScene3 : MonoBehaviour {

	/// <summary>
	/// lampa defaults to two slots; the others default to one, and the Inspector can resize them.
	/// </summary>
	public GameObject[] lampa = new GameObject[2];
	public GameObject[] budzik = new GameObject[1];
	public GameObject[] bykGlowa = new GameObject[1];
	public GameObject[] okulary = new GameObject[1];
	public GameObject[] phone = new GameObject[1];
	public GameObject[] mysz = new GameObject[1];
	public GameObject[] krowa = new GameObject[1];

	// Use this for initialization
	void Start () {
		Scene.Instance.AddDragDelegates();
		InitObjects();
	}

	public void InitObjects()
	{
		Scene.Instance.targetDictionary.Add("lampaCollider",lampa);
		Scene.Instance.targetDictionary.Add("budzikCollider", budzik);
		// The lozkoCollider key is filled from bykGlowa, and the mysz entry uses
		// MyszBonusCollider.
		Scene.Instance.targetDictionary.Add("lozkoCollider", bykGlowa);
		Scene.Instance.targetDictionary.Add("okularyCollider", okulary);
		Scene.Instance.targetDictionary.Add("phoneCollider", phone);
		Scene.Instance.targetDictionary.Add("MyszBonusCollider", mysz);
		Scene.Instance.targetDictionary.Add("krowaCollider", krowa);
	}
}
