/*
 * Registers six targets under collider-name keys once Start has added the scene's drag delegates;
 * kurek alone defaults to two slots.
 */
using UnityEngine;

public class TargetsCollectorScene4 : MonoBehaviour {
	public GameObject[] kurek = new GameObject[2];
	public GameObject[] mydlo = new GameObject[1];
	public GameObject[] kaczka = new GameObject[1];
	public GameObject[] owca = new GameObject[1];
	public GameObject[] telefon = new GameObject[1];
	public GameObject[] szczotka = new GameObject[1];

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
		// The telefon entry is keyed telefonBonusCollider, while the other keys are the field name
		// plus Collider.
		Scene.Instance.targetDictionary.Add("telefonBonusCollider", telefon);
		Scene.Instance.targetDictionary.Add("szczotkaCollider", szczotka);
	}
}
