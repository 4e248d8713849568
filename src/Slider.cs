using UnityEngine;

/// <summary>
/// Inertia of a scrolling text panel: after a drag is let go the panel glides on along y, slowing
/// to a stop, kept between its start and max heights.
/// </summary>
public class Slider : MonoBehaviour
{
    private static Slider instance;

    public static Slider Instance
    {
        get { return instance; }
    }

    private GameObject mainObject;
    private Vector3 mainObjectStartPosition;
    private Vector3 mainObjectMaxPosition;
    private float dragValue;
    private float dragTime;
    private float speed;
    private bool sliding;

    /// <summary>
    /// Share of the speed lost each second.
    /// </summary>
    private float slowDown = 3f;

    void Awake()
    {
        instance = this;
    }

    public void SetMainObject(GameObject go)
    {
        mainObject = go;
    }

    public void SetMainObjectStartPosition(Vector3 position)
    {
        mainObjectStartPosition = position;
    }

    public void SetMainObjectMaxPosition(Vector3 position)
    {
        mainObjectMaxPosition = position;
    }

    public void SetMainObjectDragValue(float distance)
    {
        dragValue = distance;
    }

    public void SetMainObjectDragTime(float seconds)
    {
        dragTime = seconds;
    }

    public void StartInertiaSlide()
    {
        speed = dragTime > 0 ? dragValue / dragTime : 0;
        sliding = mainObject != null && speed != 0;
    }

    public void StopInertiaSlide()
    {
        sliding = false;
    }

    void Update()
    {
        if (!sliding)
        {
            return;
        }
        Vector3 position = mainObject.transform.position;
        float y = Mathf.Clamp(position.y + speed * Time.deltaTime, mainObjectStartPosition.y, mainObjectMaxPosition.y);
        mainObject.transform.position = new Vector3(position.x, y, position.z);
        speed -= speed * slowDown * Time.deltaTime;
        if (Mathf.Abs(speed) < 1f)
        {
            sliding = false;
        }
    }
}
