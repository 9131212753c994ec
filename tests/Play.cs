using System;
using UnityEngine;
using Xunit;

// The engine state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the engine stand-in as a player would: 50 frames a second.
/// </summary>
static class Play {

	public static void Seconds (float s) {
		Host.Step((int)Math.Round(s * 50));
	}

	public static void Press (KeyCode key) {
		Host.Key(key, true);
		Host.Step();
		Host.Key(key, false);
		Host.Step();
	}

	public static void Tap (float x, float y) {
		Host.Mouse(x, y, true);
		Host.Step();
		Host.Mouse(x, y, false);
		Host.Step();
	}

	public static void Swipe (float dx, float dy) {
		Host.Mouse(360, 640, true);
		Host.Step();
		Host.Mouse(360 + dx, 640 + dy, true);
		Host.Step();
		Host.Mouse(360 + dx, 640 + dy, false);
		Host.Step();
	}

	// Taps the point where a main camera at the origin, looking along +z, sees p.
	public static void TapAt (Vector3 p) {
		double t = Math.Tan(Math.PI / 6) * p.z;
		Tap((float)(360 + 360 * p.x / (t * 720 / 1280)), (float)(640 + 640 * p.y / t));
	}
}
