/*
 * Turns a horizontal swipe that starts on a given box collider into one of two animations on this
 * object. Update collects input into a start and end position; once both are set it compares their
 * x values, plays the matching clip and the object's audio, and clears the pair. Every frame it
 * also shows the eventActivateObject list while any animation plays and hides it otherwise. Input
 * is read by touch; Start does not select the mouse path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DirectionalSlide : MonoBehaviour
{
    public BoxCollider boxCollider;
    private Vector2 deltaPosition;
    private Vector2 deltaPositionEnd;
    private Ray ray;

    private bool inputEvent;
    private bool inputEventEnd;

    private RaycastHit hit;

    private Enums.Control control;

    /// <summary>
    /// Filled in Start from the Animation's states in enumeration order. Indexes 0 and 1 are used,
    /// so at least two states are needed.
    /// </summary>
    private List<AnimationState> states = new List<AnimationState>();

    public List<GameObject> eventActivateObject = new List<GameObject>();

    // Use this for initialization
    void Start()
    {
        control = Enums.Control.Touch;

        foreach (AnimationState state in animation)
        {
            states.Add(state);
        }

        if (states.Count < 2)
        { 
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (control == Enums.Control.Mouse)
        {
            InputMouse();
        }
        else
        {
            InputTouch();
        }

        if (inputEvent && inputEventEnd)
        {
            // A leftward swipe, e.g. from x 400 to 150, plays state 0. A rightward swipe, or one
            // with equal x, plays state 1.
            if (deltaPosition.x > deltaPositionEnd.x)
            {
                // If a clip is already playing nothing new starts, but the flags below are still
                // cleared, so that swipe is dropped.
                if (!animation.isPlaying)
                {
                    animation.Play(states[0].name);
                }
            }
            else
            {
                if (!animation.isPlaying)
                {
                    animation.Play(states[1].name);
                }
            }

            if (gameObject.GetComponent<AudioSource>())
            {
                if (!gameObject.audio.isPlaying)
                {
                    gameObject.audio.Play();
                }
            }

            inputEvent = inputEventEnd = false;
        }

        if (eventActivateObject.Count > 0)
        {
            foreach (GameObject go in eventActivateObject)
            {
                if (animation.isPlaying)
                {
                    if (!go.activeSelf)
                    {
                        go.SetActive(true);
                    }
                }
                else
                {
                    if (go.activeSelf)
                    {
                        go.SetActive(false);
                    }                    
                }
            }
        }        
    }

    void InputMouse()
    {
        ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);

        // The press must land on boxCollider within 5000 units. The release may happen anywhere
        // and counts only after a valid press.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, 5000))
        {
            if (hit.collider == boxCollider.collider)
            {
                deltaPosition = Input.mousePosition;
                inputEvent = true;
            }
        }

        if (inputEvent && Input.GetMouseButtonUp(0))
        {
            deltaPositionEnd = Input.mousePosition;
            inputEventEnd = true;
        }
    }

    void InputTouch()
    {
        if (Input.touchCount > 0)
        {
            // The ray is cast from Input.mousePosition, not from the touch position.
            ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit, 5000))    
            {
                if (hit.collider == boxCollider.collider)
                {
                    switch (Input.GetTouch(0).phase)
                    {
                        case TouchPhase.Began:
                            deltaPosition = Input.GetTouch(0).position;
                            inputEvent = true;
                            break;
                    }
                }

            }

            // Ended is checked outside the collider test, so lifting the finger anywhere completes
            // the swipe.
            switch (Input.GetTouch(0).phase)
            {
                case TouchPhase.Ended:
                    if (inputEvent)
                    {
                        deltaPositionEnd = Input.GetTouch(0).position;
                        inputEventEnd = true;
                    }
                    break;

            }
        }
    }
}
