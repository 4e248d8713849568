using UnityEngine;

public class TextEngine : MonoBehaviour
{
    private static TextEngine instance;

    public static TextEngine Instance
    {
        get { return instance; }
    }

    public delegate void PositionEventHandler(float position);
    public event PositionEventHandler OnStarszakButtonPosition;
    public event PositionEventHandler OnStarszakHidePosition;

    private void Awake()
    {
        instance = this;
    }
}
