/*
 * Plays this object's animation from Start. When objectClick reports a press or focus, it saves
 * the current position, stops the animation and sets moving. Update then lerps the position toward
 * the saved point. On arrival it restarts the animation, resets weight and clears moving.
 */
using UnityEngine;

public class SpiderEvent : MonoBehaviour {

    private Vector3 startPosition;
    public BrodcastCollider objectClick;
    private float weight = 0f;
    private bool moving;
    private float liftSpeed = 1f;

    // Use this for initialization
    void Start()
    {
        startPosition = transform.gameObject.transform.position;
        gameObject.animation.Play();

        objectClick.Input += new BrodcastCollider.InputEventHandler(ClickEvent);
    }

    void ClickEvent(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {

        switch (inputPhase)
        {
            case InputPhase.InputBegan:

                 // Began and focus-on take the same steps. The saved point is the position at that
                 // moment, overwriting the one saved in Start.
                 startPosition = transform.gameObject.transform.position;                
                 gameObject.animation.Stop();
                 moving = true;

                break;
            case InputPhase.InputFocusOn:

                startPosition = transform.gameObject.transform.position;
                gameObject.animation.Stop();
                moving = true;

                break;
            case InputPhase.InputEnded:
                break;

        }

    }

    void Update()
    {

        if (moving)
        {
            // weight grows by one per second and is reset only on arrival. Once it reaches 1, Lerp
            // returns startPosition exactly, so the equality test below is met.
            weight = weight + Time.deltaTime * liftSpeed;
            transform.position = Vector3.Lerp(transform.position, startPosition, weight);
            if (transform.position == startPosition)
            {
                gameObject.animation.Play();
                weight = 0;
                moving = false;
            }

        }

    }
}
