/*
 * While a collider is inside this trigger, dzbanek is rotated 45 degrees about z, eventState is
 * shown and any BonusComplexEvent on this object is fired; exit restores identity rotation and
 * hides eventState.
 */
using UnityEngine;

public class DzbanekEvent : MonoBehaviour {
    public GameObject eventState;
    public GameObject dzbanek;

    void OnTriggerEnter(Collider other)
    {
        dzbanek.gameObject.transform.Rotate(0, 0, 45);
        eventState.SetActive(true);
        if (GetComponent<BonusComplexEvent>())
        {
            GetComponent<BonusComplexEvent>().FireEvent();
        }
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
