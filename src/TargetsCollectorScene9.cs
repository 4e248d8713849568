/*
 * Registers this scene's draggable targets with Scene.Instance. Start calls AddDragDelegates and
 * then adds each inspector-filled array to targetDictionary under its collider key.
 */
using UnityEngine;

/// <summary>
/// TargetCollector Scene9
/// </summary>
public class TargetsCollectorScene9 : MonoBehaviour {

	public GameObject[] plomienL = new GameObject[2];
	public GameObject[] plomienR = new GameObject[2];
	public GameObject[] krowa = new GameObject[1];
	public GameObject[] owca = new GameObject[1];
	public GameObject[] byk = new GameObject[1];
	public GameObject[] baran = new GameObject[1];
	public GameObject[] telefon = new GameObject[1];

	void Start() {
		Scene.Instance.AddDragDelegates();
		InitObjects();
	}

	/// <summary>
	/// Each key must match the string that the drag code looks up for the corresponding object.
	/// </summary>
	public void InitObjects() {
		Scene.Instance.targetDictionary.Add("plomienLCollider", plomienL);
		Scene.Instance.targetDictionary.Add("plomienRCollider", plomienR);
		Scene.Instance.targetDictionary.Add("krowaCollider", krowa);
		Scene.Instance.targetDictionary.Add("owcaCollider", owca);
		Scene.Instance.targetDictionary.Add("bykCollider", byk);
		Scene.Instance.targetDictionary.Add("baranCollider", baran);
		Scene.Instance.targetDictionary.Add("telefonCollider", telefon);
	}
}
