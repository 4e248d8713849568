/*
 * Registers six targets under collider-name keys, with lampa and szuflada defaulting to two slots
 * each.
 */
using UnityEngine;

public class TargetsCollectorScene5 : MonoBehaviour {
	public GameObject[] lampa = new GameObject[2];
	public GameObject[] budzik = new GameObject[1];
	public GameObject[] pobudka = new GameObject[1];
	public GameObject[] krowa = new GameObject[1];
	public GameObject[] szuflada = new GameObject[2];
	public GameObject[] telefon = new GameObject[1];
	// Use this for initialization
	void Start () {
		// Here the targets are registered before the drag delegates are added.
		InitObjects();
		Scene.Instance.AddDragDelegates();
	}
	
	public void InitObjects()
	{
		Scene.Instance.targetDictionary.Add("lampaCollider",lampa);
		Scene.Instance.targetDictionary.Add("budzikCollider", budzik);
		// pobudka is keyed bykCollider, and krowa uses krowaGlowa with no Collider suffix.
		Scene.Instance.targetDictionary.Add("bykCollider", pobudka);
		Scene.Instance.targetDictionary.Add("krowaGlowa", krowa);
		Scene.Instance.targetDictionary.Add("szufladaCollider", szuflada);
		Scene.Instance.targetDictionary.Add("telefonCollider", telefon);
	}
}
