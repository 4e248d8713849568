/*
 * Reading preference values; None is 0, so an unset field holds None.
 */
using UnityEngine;

namespace Enums {
	public enum ReadingPref {
		None,
		Czytaj,
		Sluchaj,
		CzytamyRazem
	}
}
