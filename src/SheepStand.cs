/*
 * On OwcaRecznik's OnRelease, plays each listed object's default animation unless one is already
 * playing. The object named OK_4_recznik.png first plays level4TowelUp, so its default animation
 * is skipped.
 */
using UnityEngine;

public class SheepStand : MonoBehaviour {

    public GameObject[] animationToPlay;

	void Start () {
	
        OwcaRecznik.Instance.OnRelease += OnReleaseEventListener;

	}

    private void OnReleaseEventListener (){

        foreach (GameObject item in animationToPlay)
        {
            if (item.name.Equals("OK_4_recznik.png"))
            {
                item.animation.Play("level4TowelUp");
            }
            if (!item.animation.isPlaying)
            {
                item.animation.Play();
            }
        }
    }

    // Update is called once per frame
    void Update () {

	}
}
