/*
 * Internal three-way setting, BEFORE, AFTER or NONE, in PostProcessor3d.
 */
using UnityEngine;
using Library11x11;

namespace PostProcessor3d {
	internal enum SpeedAligningType {
		BEFORE,
		AFTER,
		NONE
	}
}
