/*
 * Two child-level values, Maluch and Starszak; Maluch is 0, the default.
 */
using UnityEngine;

namespace Enums {
	public enum ChildLevel {
		Maluch,
		Starszak
	}
}
