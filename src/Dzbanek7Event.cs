/*
 * Tilts dzbanek by -45 degrees about its z axis and shows eventState while a collider is inside
 * this trigger; exit or Start resets rotation to identity and exit hides eventState.
 */
using UnityEngine;

public class Dzbanek7Event : MonoBehaviour {
    public GameObject eventState;
    public GameObject dzbanek;

    void OnTriggerEnter(Collider other)
    {
        dzbanek.gameObject.transform.Rotate(0, 0, -45);
        eventState.SetActive(true);
    }

    void OnTriggerExit(Collider other)
    {
        dzbanek.gameObject.transform.rotation = Quaternion.identity;
        eventState.SetActive(false);
    }

    void Start()
    {
        dzbanek.gameObject.transform.rotation = Quaternion.identity;
    }
}
