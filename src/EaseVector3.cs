/*
 * Delegate type for a Vector3 easing function: elapsed time, start vector, end vector, duration.
 */
using UnityEngine;

public delegate Vector3 EaseVector3( float time, Vector3 valueStart, Vector3 valueEnd, float duration);
