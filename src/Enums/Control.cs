/*
 * Pointer control choices: None, Mouse or Touch; None is 0, the default.
 */
using UnityEngine;

namespace Enums {
	public enum Control {
		None,
		Mouse,
		Touch
	}
}
