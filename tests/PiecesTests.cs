/*
 * Tests for the other scenes' scripts cover a rope swing, a lane hopper, spinning, swinging and
 * jumping scenery, a drag slider and a screen transition. Each test builds its own objects, runs
 * them with Host steps or Play, and checks positions, velocities, animator flags or the loaded
 * level.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The other scenes' pieces.
/// </summary>
public class PiecesTests {

	/// <summary>
	/// Only the host is reset; unlike the other test classes, PlayerPrefs are not cleared.
	/// </summary>
	public PiecesTests () {
		Host.Reset();
	}

	/// <summary>
	/// Gravity is off so that only the script's pushes change the velocity; the HingeJoint is what
	/// Down removes.
	/// </summary>
	static GameObject Rope () {
		GameObject body = new GameObject("rope");
		body.AddComponent<Rigidbody>().useGravity = false;
		body.AddComponent<HingeJoint>();
		body.AddComponent<playerControl>();
		Host.Step();
		return body;
	}

	/// <summary>
	/// After release, velocity.x stays at 30; a tilt of -0.5 held for one second then takes it to
	/// -30, a change of 60.
	/// </summary>
	[Fact]
	public void Rope_swing_keys_and_tilt_push_the_body_and_Down_lets_go () {
		GameObject body = Rope();
		Host.Key(KeyCode.RightArrow, true);
		Play.Seconds(0.5f);
		Host.Key(KeyCode.RightArrow, false);
		Assert.Equal(30, body.rigidbody.velocity.x, 3);
		Host.Tilt(new Vector3(-0.5f, 0, 0));
		Play.Seconds(1);
		Assert.Equal(-30, body.rigidbody.velocity.x, 3);
		Play.Press(KeyCode.DownArrow);
		Assert.Null(body.hingeJoint);
	}

	/// <summary>
	/// The tap at (50, 1255) turns on buttons mode, after which a tilt of 1 leaves the body still;
	/// holding the mouse at (670, 75) pushes right and at (50, 75) pushes back.
	/// </summary>
	[Fact]
	public void Rope_swing_buttons_mode_ignores_tilt_and_its_GUI_buttons_push () {
		GameObject body = Rope();
		Play.Tap(50, 1255);
		Host.Tilt(new Vector3(1, 0, 0));
		Play.Seconds(0.5f);
		Assert.Equal(0, body.rigidbody.velocity.x);
		Host.Mouse(670, 75, true);
		Play.Seconds(0.5f);
		Assert.Equal(30, body.rigidbody.velocity.x, 3);
		Host.Mouse(50, 75, true);
		Play.Seconds(0.5f);
		Assert.Equal(0, body.rigidbody.velocity.x, 3);
		Host.Mouse(50, 75, false);
		Host.Step();
		// The tilt of 1 is still set when (150, 1255) is tapped, and half a second later
		// velocity.x is above 50.
		Play.Tap(150, 1255);
		Play.Seconds(0.5f);
		Assert.True(body.rigidbody.velocity.x > 50);
	}

	[Fact]
	public void Lane_hop_arrows_hop_and_turn_then_run_after_0_6_seconds () {
		GameObject center = new GameObject("center");
		GameObject body = new GameObject("hopper");
		body.transform.position = new Vector3(0, 0, -10);
		body.AddComponent<Rigidbody>().useGravity = false;
		Animator anim = body.AddComponent<Animator>();
		new GameObject("AnimationManager").AddComponent<AnimationManager>().anim = anim;
		playerSetMovement hop = body.AddComponent<playerSetMovement>();
		hop.center = center.transform;
		hop.myplayer = new GameObject("player");
		Host.Step();
		Play.Press(KeyCode.RightArrow);
		Assert.True(anim.GetBool("RightTurn"));
		Assert.Equal(new Vector3(7, 0, 0), hop.myplayer.transform.localPosition);
		Assert.Equal(400, body.rigidbody.velocity.y, 3);
		Play.Seconds(0.6f);
		Assert.False(anim.GetBool("RightTurn"));
		Play.Press(KeyCode.LeftArrow);
		Assert.True(anim.GetBool("LeftTurn"));
		Assert.Equal(Vector3.zero, hop.myplayer.transform.localPosition);
		body.rigidbody.velocity = Vector3.zero;
		Play.Press(KeyCode.UpArrow);
		Assert.Equal(21, body.rigidbody.velocity.y, 3);

		// Starting 10 behind center with no velocity, ten seconds of running keep the body 10 from
		// center in the x-z plane, with x at 10 sin 10°, about 1.74.
		body.rigidbody.velocity = Vector3.zero;
		body.transform.position = new Vector3(0, 0, -10);
		Play.Seconds(10);
		Vector3 p = body.transform.position;
		Assert.Equal(10, new Vector3(p.x, 0, p.z).magnitude, 3);
		Assert.Equal(10 * System.Math.Sin(10 * System.Math.PI / 180), p.x, 2);
	}

	/// <summary>
	/// 300 frames are six seconds at 50 a second; the swing centred at 5 reaches about 0 and 10,
	/// and the fish is above 10 at frames 100 and 250 but back at (1, 0, 0) at frame 201.
	/// </summary>
	[Fact]
	public void Scenery_spins_swings_and_jumps () {
		GameObject circle = new GameObject("circle");
		circle.AddComponent<TestCircleLoop>();
		spinner spin = new GameObject("spinner").AddComponent<spinner>();
		spin.myHero = new GameObject("hero");
		spin.myHero.transform.parent = spin.transform;
		pingPong2 swing = new GameObject("swing").AddComponent<pingPong2>();
		swing.yCenter = 5;
		GameObject fish = new GameObject("fish");
		fish.transform.position = new Vector3(1, 0, 0);
		fish.AddComponent<Rigidbody>();
		fish.AddComponent<jumpingObject>();
		float low = 99, high = -99;
		for (int frame = 1; frame <= 300; frame++) {
			Host.Step();
			low = System.Math.Min(low, swing.transform.position.y);
			high = System.Math.Max(high, swing.transform.position.y);
			if (frame == 100 || frame == 250) Assert.True(fish.transform.position.y > 10);
			if (frame == 201) Assert.Equal(new Vector3(1, 0, 0), fish.transform.position);
		}
		Assert.InRange(low, 0, 0.1f);
		Assert.InRange(high, 9.9f, 10);
		// The circle's up axis has turned 9 degrees, and the spinner's forward z of 0.5 is the
		// cosine of 60 degrees.
		Assert.Equal(-System.Math.Sin(9 * System.Math.PI / 180), circle.transform.up.x, 3);
		Assert.Equal(0.5, spin.transform.TransformDirection(Vector3.forward).z, 3);
		Play.Press(KeyCode.LeftArrow);
		Assert.Equal(new Vector3(16, 0, 0), spin.myHero.transform.localPosition);
		Play.Press(KeyCode.RightArrow);
		Assert.Equal(new Vector3(25, 0, 0), spin.myHero.transform.localPosition);
	}

	/// <summary>
	/// Dragging 200 pixels left moves the target from -1 towards -2 within half a second, and it
	/// stops at -4.199; dragging 500 pixels right stops it at 0.599, the other end of its range.
	/// </summary>
	[Fact]
	public void Slider_drag_moves_the_target_and_keeps_it_within_its_range () {
		GameObject target = new GameObject("target");
		target.transform.position = new Vector3(-1, 0, 0);
		new GameObject("slider").AddComponent<objectsSlide>().targetObj = target;
		Host.Mouse(400, 600, true);
		Host.Step();
		Host.Mouse(200, 600, true);
		Play.Seconds(0.5f);
		Assert.InRange(target.transform.position.x, -2.1f, -1.9f);
		Play.Seconds(2);
		Assert.Equal(-4.199f, target.transform.position.x, 3);
		Host.Mouse(200, 600, false);
		Host.Step();
		Host.Mouse(100, 600, true);
		Host.Step();
		Host.Mouse(600, 600, true);
		Play.Seconds(3);
		Assert.Equal(0.599f, target.transform.position.x, 3);
	}

	/// <summary>
	/// The level loads between 0.9 and 1.1 seconds, and clearing the name afterwards shows it is
	/// not loaded a second time.
	/// </summary>
	[Fact]
	public void Screen_transition_loads_the_level_once_after_the_fade () {
		new GameObject("transition").AddComponent<screenTransition>();
		Play.Seconds(0.9f);
		Assert.Equal("", Application.loadedLevelName);
		Play.Seconds(0.2f);
		Assert.Equal("SM3DLevel-1Change", Application.loadedLevelName);
		Application.loadedLevelName = "";
		Play.Seconds(0.8f);
		Assert.Equal("", Application.loadedLevelName);
	}
}
