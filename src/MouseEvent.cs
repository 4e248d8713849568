/*
 * When DragNdrop reports its source in a collider, plays cheeseDone and its audio, disables the
 * cheese collider and marks the cheese caught. A later CheeseEvent call hides the caught cheese
 * and restores it seven seconds afterwards.
 */
using UnityEngine;
using System.Collections;

public class MouseEvent : MonoBehaviour {

	private bool cheeseCatch;
    public GameObject cheese;
    public Animation cheeseDone;

	void Start () {
	
        DragNdrop.Instance.SourceInCollider += EventListener;
	}

    /// <summary>
    /// The onEvent flag is ignored, so any report marks the cheese caught.
    /// </summary>
    private void EventListener (bool onEvent)
    {
        cheeseCatch = true;
        cheeseDone.Play();
        cheese.GetComponent<BoxCollider>().enabled = false;
        cheeseDone.audio.Play();
    }

    public void CheeseEvent ()
    {
        if (cheeseCatch)
        {
            cheese.SetActive(false);
            cheeseCatch = false;
            StartCoroutine("CheeseReturn");
        }
    }

    public void AudioEvent ()
    {
        gameObject.audio.Play();
    }

    IEnumerator CheeseReturn ()
    {

        // After seven seconds the cheese is back, with its collider and renderer on.
        yield return new WaitForSeconds(7f);
        DragNdrop.Instance.ResetColliders();
        cheese.SetActive(true);
        cheese.GetComponent<BoxCollider>().enabled = true;
        cheese.GetComponent<MeshRenderer>().enabled = true;
    }
}
