/*
 * Delegate type for a float easing function: elapsed time, start value, end value, duration.
 */
using UnityEngine;

public delegate float EaseFloat( float time, float valueStart, float valueEnd, float duration);
