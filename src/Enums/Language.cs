/*
 * Two language values, PL and EN; an unset field holds PL.
 */
using UnityEngine;

namespace Enums {
	public enum Language {
		PL,
		EN
	}
}
