/*
 * Registers ten targets in the scene's targetDictionary under collider-name keys once Start has
 * added the scene's drag delegates.
 */
using UnityEngine;

public class TargetsCollectorScene6 : MonoBehaviour {
	
	/// <summary>
	/// lampa, ksiazki, plomienL, plomienR and szkatulka default to two slots, so their keys can
	/// list two objects; the rest default to one.
	/// </summary>
	public GameObject[] lampa = new GameObject[2];
	public GameObject[] baran = new GameObject[1];
	public GameObject[] ksiazka = new GameObject[1];
	public GameObject[] ksiazki = new GameObject[2];
	public GameObject[] budzik = new GameObject[1];
	public GameObject[] plomienL = new GameObject[2];
	public GameObject[] plomienR = new GameObject[2];
	public GameObject[] owca = new GameObject[1];
	public GameObject[] radio = new GameObject[1];
	public GameObject[] szkatulka = new GameObject[2];
	// Use this for initialization
	void Start () {
		Scene.Instance.AddDragDelegates();
		InitObjects();
	}
	
	public void InitObjects()
	{
		Scene.Instance.targetDictionary.Add("lampaCollider", lampa);
		Scene.Instance.targetDictionary.Add("baranCollider", baran);
		Scene.Instance.targetDictionary.Add("ksiazkaCollider", ksiazka);
		// ksiazkaCollider and ksiazkiCollider are distinct keys, one per array.
		Scene.Instance.targetDictionary.Add("ksiazkiCollider", ksiazki);
		Scene.Instance.targetDictionary.Add("budzikCollider", budzik);
		// The left and right flames get separate keys, each with its own array.
		Scene.Instance.targetDictionary.Add("plomienLCollider", plomienL);
		Scene.Instance.targetDictionary.Add("plomienRCollider", plomienR);
		Scene.Instance.targetDictionary.Add("owcaCollider", owca);
		Scene.Instance.targetDictionary.Add("radioCollider", radio);
		Scene.Instance.targetDictionary.Add("szkatulkaCollider", szkatulka);
	}
}
