/*
 * Plays or stops every particle system in the array together, when EmmiterStart or EmmiterStop is
 * called by other code.
 */
using UnityEngine;

public class EmitterEvent : MonoBehaviour {
	
	public ParticleSystem[] particleSystem = new ParticleSystem[1];

	// Use this for initialization
	void Start () {
	
	}
	

    public void EmmiterStart ()
    {

        foreach (var item in particleSystem)
        {
            item.Play();
        }

    }

    public void EmmiterStop()
    {
        foreach (var item in particleSystem)
        {
            item.Stop();
        }
    }
}
