/*
 * Value record pairing a Frame3d with its index and a time.
 */
using UnityEngine;
using Library11x11;
using UnityEngine.SceneManagement;

namespace Viewer3d {
	public struct DebugFrame {
		public PostProcessor3d.Frame3d Frame;
		public int FrameIndex;
		public float Time;
	}
}
