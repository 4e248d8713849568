/*
 * Starts animations and sounds when this object's BrodcastCollider reports a press, either on the
 * object itself or, with runInChildren, on everything beneath it. Focus and release phases are
 * ignored.
 */
using UnityEngine;

[RequireComponent(typeof(BrodcastCollider))]
public class ComponentsActivateByClick : MonoBehaviour
{
    public bool runInChildren;

    void Start()
    {
        GetComponent<BrodcastCollider>().Input += new BrodcastCollider.InputEventHandler(ClickListener);
    }

    void ClickListener(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                AnimationPlay();
                AudioPlay();
                break;
            case InputPhase.InputFocusOn:
                break;
            case InputPhase.InputEnded:
                break;
        }
    }

    void AnimationPlay()
    {
        // Children are searched again on each click, so the current hierarchy is used. The whole
        // search is skipped while the object is inactive.
        if (runInChildren)
        {
            if (gameObject.active)
            {
                Animation[] anims = gameObject.GetComponentsInChildren<Animation>();
                if (anims != null && anims.Length > 0)
                {
                    foreach (Animation anim in anims)
                    {
                        // Clips that are already playing are left alone, so repeated taps do not
                        // restart them.
                        if (!anim.isPlaying)
                        {
                            anim.Play();
                        }
                    }
                }
            }
        }
        else
        {
            // Without runInChildren only this object's own Animation is used, and nothing happens
            // if it has none.
            if (gameObject.GetComponent<Animation>())
            {
                if (!gameObject.animation.isPlaying)
                {
                    gameObject.animation.Play();
                }
            }
        }
    }

    void AudioPlay()
    {
        if (runInChildren)
        {
            if (gameObject.active)
            {
                AudioSource[] audioSources = gameObject.GetComponentsInChildren<AudioSource>();
                // Follows the same rules as AnimationPlay, applied to AudioSource components.
                if (audioSources != null)
                {
                    foreach (AudioSource audioSource in audioSources)
                    {
                        if (!audioSource.isPlaying)
                        {
                            audioSource.Play();
                        }
                    }
                }
            }
        }
        else
        {
            if (gameObject.GetComponent<AudioSource>())
            {
                if (!gameObject.audio.isPlaying)
                {
                    gameObject.audio.Play();
                }
            }
        }        
    }
}
