/*
 * Registers the scene's room objects, animals and five stars in the scene's targetDictionary,
 * keyed by collider name, after Start adds the scene's drag delegates.
 */
using UnityEngine;

public class TargetsCollectorScene1 : MonoBehaviour {
	public GameObject[] kukulka = new GameObject[1];
	/// <summary>
	/// Two-slot arrays let one collider key list two objects; the Inspector can replace these
	/// default sizes.
	/// </summary>
	public GameObject[] lampa = new GameObject[2];
	public GameObject[] szuflada = new GameObject[2];
	public GameObject[] firankaL = new GameObject[2];
	public GameObject[] firankaR = new GameObject[2];
	public GameObject[] krowa = new GameObject[1];
	public GameObject[] star1 = new GameObject[1];
	public GameObject[] star2 = new GameObject[1];
	public GameObject[] star3 = new GameObject[1];
	public GameObject[] star4 = new GameObject[1];
	public GameObject[] star5 = new GameObject[1];
	public GameObject[] kot = new GameObject[1];
	public GameObject[] telefon = new GameObject[1];

	// Use this for initialization
	void Start () {
		// The drag delegates are added before the targets are registered.
		Scene.Instance.AddDragDelegates();
		InitObjects();
	}
	
	public void InitObjects()
	{
		Scene.Instance.targetDictionary.Add("kukulkaCollider",kukulka);
		Scene.Instance.targetDictionary.Add("lampaCollider",lampa);
		// The komodaCollider key is filled from the szuflada array, and the krowa entry uses the
		// head collider key.
		Scene.Instance.targetDictionary.Add("komodaCollider",szuflada);
		Scene.Instance.targetDictionary.Add("krowaGlowaCollider", krowa);
		Scene.Instance.targetDictionary.Add("firankaColliderL",firankaL);
		Scene.Instance.targetDictionary.Add("firankaColliderR",firankaR);
		// Stars are keyed by bare names without a Collider suffix.
		Scene.Instance.targetDictionary.Add("star1",star1);
		Scene.Instance.targetDictionary.Add("star2",star2);
		Scene.Instance.targetDictionary.Add("star3",star3);
		Scene.Instance.targetDictionary.Add("star4",star4);
		Scene.Instance.targetDictionary.Add("star5",star5);
		Scene.Instance.targetDictionary.Add("kotCollider",kot);
		Scene.Instance.targetDictionary.Add("telefonCollider",telefon);
	}
}
