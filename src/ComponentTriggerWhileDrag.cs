/*
 * Plays child animations and audio for as long as a press on this object's BrodcastCollider lasts.
 * A press activates and starts them, and a release stops them and deactivates the animated
 * objects. The children are gathered once in Start.
 */
using UnityEngine;

[RequireComponent(typeof(BrodcastCollider))]
public class ComponentTriggerWhileDrag : MonoBehaviour
{
    BrodcastCollider dragEvent;

    Animation[] childAnimations;
    AudioSource[] childAudioSource;   

    void Start()
    {
        dragEvent = gameObject.GetComponent<BrodcastCollider>();
        dragEvent.Input += new BrodcastCollider.InputEventHandler(WhenDragable);

        // GetComponentsInChildren skips inactive objects by default, so children that are inactive
        // at Start, or added later, are never driven.
        childAnimations = gameObject.GetComponentsInChildren<Animation>();
        childAudioSource = gameObject.GetComponentsInChildren<AudioSource>(); 
    }

    void WhenDragable(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                RunComponents();
                break;            
            case InputPhase.InputFocusOn:
                break;
            case InputPhase.InputEnded:
                StopComponents();
                break;
        }
    }

    void RunComponents()
    {
        if (childAnimations != null && childAnimations.Length > 0)
        {
            foreach (Animation anim in childAnimations)
            {
                // The animated object is reactivated before Play because StopComponents switches
                // it off.
                anim.gameObject.SetActive(true);
                anim.Play();
            }
        }

        if (childAudioSource != null && childAudioSource.Length > 0)
        {
            foreach (AudioSource audioSource in childAudioSource)
            {
                audioSource.Play();
            }
        }
    }

    void StopComponents()
    {
        if (childAnimations != null && childAnimations.Length > 0)
        {
            foreach (Animation anim in childAnimations)
            {
                anim.gameObject.SetActive(false);
                anim.Stop();
            }
        }

        if (childAudioSource != null && childAudioSource.Length > 0)
        {
            foreach (AudioSource audioSource in childAudioSource)
            {
                audioSource.Stop();
            }
        }
    }
}
