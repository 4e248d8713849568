/*
 * Moves a camera around its starting position from input, easing toward a target each frame and
 * optionally turning it to face a point. Start fixes the origin and selects arrow-axis control. A
 * tilt mode also maps the accelerometer to an absolute offset, taking its zero from the last
 * recognised landscape orientation.
 */
using System.Collections.Generic;
using UnityEngine;

public class CameraMove : MonoBehaviour
{

    enum Control { None, Arrows, Gyro };

    Control control;
    Vector3 orginPosition;
    Vector3 expectedPosition;
    Transform transformComponent;
    public float positionHorizontalRange = 25f;
    public float positionVerticalRange = 25f;

    public float lerpSpeed = 200f;

    public bool enableLookAt;
    public Transform lookAtPoint;

    Dictionary<DeviceOrientation, Vector2> gyroOrginDict = new Dictionary<DeviceOrientation, Vector2>()
    {
        { DeviceOrientation.LandscapeLeft, new Vector2(-0.5f, 0.0f) },
        { DeviceOrientation.LandscapeRight, new Vector2(0.5f, 0.0f) }
    };
    Vector2 currentGyroOrgin;

    void Start()
    {
        transformComponent = transform;
        orginPosition = transform.position;
        control = Control.Arrows;
    }

    void ArrowsInput()
    {
        expectedPosition = orginPosition;
        expectedPosition.x += Input.GetAxis("Horizontal") * positionHorizontalRange;
        expectedPosition.y += Input.GetAxis("Vertical") * positionVerticalRange;
        // t is deltaTime times lerpSpeed. At 60 fps with 200 that is about 3.3, and Lerp clamps it
        // to 1, so the camera reaches the target in one frame unless lerpSpeed is lowered.
        transformComponent.position = Vector3.Lerp(transformComponent.position, expectedPosition, Time.deltaTime * lerpSpeed);
    }

    void GyroInput()
    {
        // Other orientations keep the previous zero, which starts as (0,0).
        if (gyroOrginDict.ContainsKey(Input.deviceOrientation))
        {
            currentGyroOrgin = gyroOrginDict[Input.deviceOrientation];
        }
        expectedPosition = orginPosition;
        // x and y are set outright rather than added to the origin. For example, acceleration.y of
        // 0.8 with a zero of 0 gives 8, which is then clamped to the range.
        expectedPosition.x = Mathf.Clamp((Input.acceleration.y - currentGyroOrgin.y) * 10f, positionHorizontalRange * -1, positionHorizontalRange);
        expectedPosition.y = Mathf.Clamp((Input.acceleration.x - currentGyroOrgin.x) * -10f, positionVerticalRange * -1, positionVerticalRange);
        transformComponent.position = Vector3.Lerp(transformComponent.position, expectedPosition, Time.deltaTime * lerpSpeed);
    }

    void Update()
    {
        switch (control)
        {
            case Control.Arrows:
                ArrowsInput();
                break;
            case Control.Gyro:
                GyroInput();
                break;
            default:
                return;
        }

        if (enableLookAt)
        {
            transformComponent.LookAt(lookAtPoint);
        }
    }
}
