/*
 * Gyro-related control choices: None, Arrows or Gyro; None is 0, the default.
 */
using UnityEngine;

namespace Enums {
	public enum ControlGyro {
		None,
		Arrows,
		Gyro
	}
}
