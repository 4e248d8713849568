/*
 * Three tween kinds: position, rotation and alpha; an unset field holds TweenPosition.
 */
using UnityEngine;

public enum TweenType 
{
	
	TweenPosition,
	TweenRotation,
	TweenAlpha,
		
}
