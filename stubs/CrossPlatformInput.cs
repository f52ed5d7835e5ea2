// Stand-in for Unity's sample assets (UnitySampleAssets.CrossPlatformInput): hands on to the engine's Input.
using UnityEngine;

namespace UnitySampleAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		/// <summary>
		/// Reads only Input.GetAxis; the sample assets' virtual axes are never consulted.
		/// </summary>
		public static float GetAxis(string name) => Input.GetAxis(name);
	}
}
