/*
 * Input device kinds; None is 0, so an unset field holds None.
 */
using UnityEngine;

public enum InputType{
	None,
	Mouse,
	Touch,
}
