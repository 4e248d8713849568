/*
 * Pans an object across a bounded area from device tilt, relative to the camera named
 * InterfaceCamera. Movement pauses while the mouse or a touch is held and for 0.4 s after release.
 * Small tilts inside a dead zone are ignored, and the position is clamped to offsets from where
 * the object started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraTest : MonoBehaviour
{
    public float maxBottom;
    public float speed = 200f;
    public float maxTop = 80;
    public float maxRight = 50;
    public float maxLeft = 50;

    private Vector3 startPosition;

    private float xMove;
    private float yMove;

    private Enums.ControlGyro controlGyro;

    private Camera cam;

    private bool touching;

    // Use this for initialization
    void Start()
    {
        controlGyro = Enums.ControlGyro.Gyro;
        startPosition = transform.position;
        foreach (Camera cam in Camera.allCameras)
        {
            if (cam.name == "InterfaceCamera")
            {
                this.cam = cam;
                break;
            }
        }
    }

    IEnumerator MoveBlocker()
    {
        yield return new WaitForSeconds(0.4f);
        touching = false;        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Cancels a pending unblock from an earlier release, so a quick second press keeps
            // movement paused.
            StopAllCoroutines();
            touching = true;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            StartCoroutine(MoveBlocker());
        }

        if (touching) return;

        if (controlGyro == Enums.ControlGyro.Arrows)
        {
            xMove = Input.GetAxis("Horizontal") * Time.deltaTime * speed;
            yMove = -Input.GetAxis("Vertical") * Time.deltaTime * speed;
        }
        else
        {
            xMove = Input.acceleration.x * Time.deltaTime * speed;
            yMove = Input.acceleration.y * Time.deltaTime * speed;
        }

        // Dead zone: both deltas must be under 0.4 to skip. With speed 200 and a 0.02 s frame the
        // factor is 4, so a tilt of 0.05 gives 0.2 and is skipped, while 0.15 gives 0.6 and moves.
        if (xMove < 0.4f && xMove > -0.4f && yMove < 0.4f && yMove > -0.4f)
        {
            return;
        }
        transform.Translate(new Vector3(xMove, yMove, 0), cam.transform);

        // maxBottom defaults to 0, so unless it is set in the Inspector the object cannot go below
        // its start height.
        transform.position = new Vector3(
            Mathf.Clamp(transform.position.x, startPosition.x - maxLeft, startPosition.x + maxRight),
            Mathf.Clamp(transform.position.y, startPosition.y - maxBottom, startPosition.y + maxTop),
            transform.position.z);
    }
}
