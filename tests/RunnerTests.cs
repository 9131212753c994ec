/*
 * Tests for the endless runner build the Game scene with GameScene.Build, place trigger boxes
 * tagged as pickups or obstacles ahead of the runner, and play it at 50 frames a second through
 * Play. They check the runner's lane, speed and animator flags, the follow camera's mode flags and
 * distance text, PlayerPrefs counts and the game-over panel. The asserted numbers put the lanes at
 * x -4.5, 0 and 4.5 and the normal speed at 78, so a box at z is reached after about z / 78
 * seconds.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The runner on the Game scene as GameScene builds it, ground top at y -2.5.
/// </summary>
public class RunnerTests {

	/// <summary>
	/// Tests that call Host.Reset build the scene again and store the new runner here.
	/// </summary>
	PlyerMStright runner;

	public RunnerTests () {
		Host.Reset();
		PlayerPrefs.DeleteAll();
		runner = GameScene.Build(false);
	}

	/// <summary>
	/// The tag is also the name; at y -1.5 with height 2, the box spans from -2.5, the ground top,
	/// up to -0.5.
	/// </summary>
	static GameObject Pickup (string tag, float x, float z) {
		return GameScene.Box(tag, tag, new Vector3(x, -1.5f, z), new Vector3(3, 2, 2), true);
	}

	[Fact]
	public void Run_moves_the_runner_and_the_camera_shows_the_distance () {
		Host.Reset();
		// Reflection sets the private static firstPoint to 0 before the build; the distance text
		// then follows round((camera z + 15) / 10).
		typeof(SmoothFollowCs).GetField("firstPoint", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		runner = GameScene.Build(false);
		// Two seconds at 78 put the runner near z 156, inside the 154 to 158 checked.
		Play.Seconds(2);
		Transform cam = Camera.main.transform;
		Assert.InRange(runner.transform.position.z, 154, 158);
		Assert.InRange(cam.position.z, 120, runner.transform.position.z - 10);
		Assert.Equal(Mathf.RoundToInt((cam.position.z + 15) / 10).ToString(), SmoothFollowCs.mee._distance.text);

		// Without the override, the second build's text follows round(camera z / 10 - 120)
		// instead.
		Host.Reset();
		GameScene.Build(false);
		Play.Seconds(2);
		Assert.Equal(Mathf.RoundToInt(Camera.main.transform.position.z / 10 - 120).ToString(), SmoothFollowCs.mee._distance.text);
	}

	/// <summary>
	/// From the middle lane one Left reaches -4.5 and a second Left leaves it there; three Rights
	/// from there end at 4.5, the other edge.
	/// </summary>
	[Fact]
	public void Steer_keys_move_between_the_lanes_and_stop_at_the_edges () {
		Play.Press(KeyCode.LeftArrow);
		Play.Seconds(1);
		Assert.InRange(runner.transform.position.x, -4.55f, -4.45f);
		Play.Press(KeyCode.LeftArrow);
		Play.Seconds(1);
		Assert.InRange(runner.transform.position.x, -4.55f, -4.45f);
		Play.Press(KeyCode.RightArrow);
		Play.Press(KeyCode.RightArrow);
		Play.Press(KeyCode.RightArrow);
		Play.Seconds(1.5f);
		Assert.InRange(runner.transform.position.x, 4.45f, 4.55f);
	}

	/// <summary>
	/// With the 720-pixel width that Play's centre of 360 implies, a thirtieth is 24 pixels, so the
	/// 20-pixel swipe leaves the runner in its lane and the 30-pixel one steers.
	/// </summary>
	[Fact]
	public void Swipes_longer_than_a_thirtieth_of_the_screen_steer_roll_and_jump () {
		Play.Seconds(0.2f);
		Play.Swipe(20, 0);
		Play.Seconds(1);
		Assert.Equal(0, runner.transform.position.x, 2);
		Play.Swipe(30, 0);
		Play.Seconds(1.5f);
		Assert.InRange(runner.transform.position.x, 4.45f, 4.55f);
		Play.Swipe(0, -30);
		Assert.True(runner.anim.GetBool("Roll"));
		Play.Seconds(0.8f);
		Assert.False(runner.anim.GetBool("Roll"));
		Play.Swipe(0, 30);
		Play.Seconds(0.3f);
		Assert.True(runner.transform.position.y > 0);
	}

	[Fact]
	public void Jump_needs_ground_within_4_below_and_no_booster_and_Down_in_the_air_pushes_down () {
		Play.Seconds(0.2f);
		Play.Press(KeyCode.UpArrow);
		Assert.True(runner.anim.GetBool("Jump"));
		Play.Seconds(0.5f);
		float vy = runner.rigidbody.velocity.y;
		// The range for velocity.y covers Down's push plus four frames of stub gravity over the
		// two presses: 4 × 9.81 × 0.02 ≈ 0.78.
		Play.Press(KeyCode.UpArrow);
		Play.Press(KeyCode.DownArrow);
		Assert.InRange(runner.rigidbody.velocity.y, vy - 12.9f, vy - 12.5f);
		Assert.False(runner.anim.GetBool("Roll"));

		Play.Seconds(2);
		// Once the 3SecBooster is picked up, Up no longer sets Jump.
		Pickup("3SecBooster", 0, runner.transform.position.z + 5);
		Play.Seconds(0.2f);
		Play.Press(KeyCode.UpArrow);
		Assert.False(runner.anim.GetBool("Jump"));
	}

	/// <summary>
	/// The coin at 20 counts 1 and the one at 60, after the 2X trigger at 40, counts 2, giving 3;
	/// keys go from 3 to 4, and the torch is on after 90 and off after 160.
	/// </summary>
	[Fact]
	public void Pickups_count_coins_twice_during_2X_add_keys_and_switch_the_torch () {
		PlayerPrefs.SetInt(GameEnums.NumberOfKeys, 3);
		new GameObject("Menu").AddComponent<MenuGUI>();
		GameScene.Coin(new Vector3(0, -1.5f, 20));
		Pickup("2XCoinTrigger", 0, 40);
		GameScene.Coin(new Vector3(0, -1.5f, 60));
		Pickup("playerKeys", 0, 80);
		Pickup("TourchLight", 0, 90);
		Pickup("TourchLightOff", 0, 160);
		Play.Seconds(1.4f);
		Assert.Equal(3, Gui_PlayArea.gui.Coins);
		Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.NumberOfKeys));
		Assert.True(runner.TourchLight.activeInHierarchy);
		Assert.True(runner.Is_2XBooster);
		Texture[] bars = runner.CoinsBar.GetComponent<CoinsBar_GUI>().FillingBars;
		Assert.Same(bars[1], GameObject.Find("FillBar").guiTexture.texture);
		Play.Seconds(0.8f);
		Assert.Same(bars[3], GameObject.Find("FillBar").guiTexture.texture);
		Assert.False(runner.TourchLight.activeInHierarchy);
		// The 2X booster is still on at 8.8 seconds and off at 9.2, and the CoinsBar object goes
		// with it.
		Play.Seconds(6.6f);
		Assert.True(runner.Is_2XBooster);
		Play.Seconds(0.4f);
		Assert.False(runner.Is_2XBooster);
		Assert.Null(GameObject.Find("CoinsBar"));
	}

	/// <summary>
	/// At speed 150 the runner passes the obstacle at 200 without stopping and stays at y -1.5;
	/// after 5.5 seconds the booster is off and the speed is back to 78.
	/// </summary>
	[Fact]
	public void Speed_booster_runs_at_150_level_through_obstacles_for_5_seconds () {
		Pickup("3SecBooster", 0, 20);
		Pickup("Obstacle", 0, 200);
		Play.Seconds(2);
		Assert.False(runner.StopRun);
		Assert.True(runner.transform.position.z > 200);
		Assert.Equal(150, runner.rigidbody.velocity.z);
		Assert.Equal(-1.5f, runner.transform.position.y, 3);
		Play.Seconds(3.5f);
		Assert.False(runner.Is_3SecBooster);
		Assert.Equal(78, runner.rigidbody.velocity.z);
	}

	/// <summary>
	/// The magnet at 20 draws in the right-lane coin at 180, and its icon rides 7 above the runner;
	/// the coin at 1400 stays put. After 15.5 seconds the magnet is off and the icon is at the
	/// origin.
	/// </summary>
	[Fact]
	public void Magnet_pulls_coins_within_30_to_the_runner_for_15_seconds () {
		Pickup("Magnet", 0, 20);
		GameObject near = GameScene.Coin(new Vector3(4.5f, -1.5f, 180));
		GameObject far = GameScene.Coin(new Vector3(4.5f, -1.5f, 1400));
		Play.Seconds(2.5f);
		Assert.False(near.activeInHierarchy);
		Assert.Equal(1, Gui_PlayArea.gui.Coins);
		Assert.Equal(runner.transform.position + new Vector3(0, 7, 0), SmoothFollowCs.mee.magnetIcon.transform.position);
		Assert.Equal(1400, far.transform.position.z);
		Play.Seconds(13);
		Assert.False(cointRotation.magnetEnabled);
		Assert.Equal(Vector3.zero, SmoothFollowCs.mee.magnetIcon.transform.position);
	}

	[Fact]
	public void Run_ends_on_an_obstacle_and_the_camera_keeps_the_best_distance () {
		PlayerPrefs.SetInt(GameEnums.Distance, -1000);
		Pickup("Obstacle", 0, 300);
		Play.Seconds(3.8f);
		float camZ = Camera.main.transform.position.z;
		Play.Seconds(0.5f);
		Assert.True(runner.StopRun);
		Assert.True(runner.anim.GetBool("Dead"));
		Assert.False(runner.anim.GetBool("Jump") || runner.anim.GetBool("RightTurn") || runner.anim.GetBool("Roll"));
		Assert.Equal(8, Camera.main.transform.position.y);
		Assert.InRange(Camera.main.transform.position.z, camZ - 10, camZ - 7);
		Assert.Equal(SmoothFollowCs.mee.distanceTraveled, PlayerPrefs.GetInt(GameEnums.Distance));
		// Writing 5000 and stepping once more shows the best distance is saved once, not every
		// frame.
		PlayerPrefs.SetInt(GameEnums.Distance, 5000);
		Host.Step();
		Assert.Equal(5000, PlayerPrefs.GetInt(GameEnums.Distance));
	}

	[Fact]
	public void Slide_obstacles_pass_while_rolling_and_Box005_and_water_end_the_run () {
		Pickup("SlideObstacle", 0, 40);
		Pickup("SlideObstacle", 0, 120);
		Play.Seconds(0.2f);
		Play.Press(KeyCode.DownArrow);
		Play.Seconds(1);
		Assert.False(runner.StopRun);
		Play.Seconds(0.6f);
		Assert.True(runner.StopRun);

		Host.Reset();
		runner = GameScene.Build(false);
		Pickup("SlideObstacle", 4.5f, 50);
		Play.Seconds(0.2f);
		Play.Press(KeyCode.RightArrow);
		Play.Press(KeyCode.DownArrow);
		Play.Seconds(1);
		Assert.False(runner.StopRun);

		Host.Reset();
		runner = GameScene.Build(false);
		// Box005 is solid, not a trigger; its front face is at z 59, so the runner stops between
		// 57 and 60.
		GameScene.Box("Box005", "Untagged", new Vector3(0, -1, 60), new Vector3(4, 3, 2), false);
		Play.Seconds(1);
		Assert.True(runner.StopRun);
		Assert.InRange(runner.transform.position.z, 57, 60);

		Host.Reset();
		runner = GameScene.Build(false);
		// From z 1480 the runner reaches the water within 1.5 seconds: the run stops, the runner
		// rises above 30, and the water drops appear between 1500 and 1560.
		runner.transform.position = new Vector3(0, -1.5f, 1480);
		Play.Seconds(1.5f);
		Assert.True(runner.StopRun);
		Assert.True(runner.transform.position.y > 30);
		Assert.InRange(LoopTrackCs.looptrackCs.waterDrops.transform.position.z, 1500, 1560);
	}

	[Fact]
	public void Flight_booster_lifts_the_runner_for_10_seconds () {
		Pickup("Booster", 0, 20);
		Play.Seconds(1);
		Assert.Equal(20, runner.transform.position.y);
		Assert.False(runner.rigidbody.useGravity);
		Assert.True(runner.anim.GetBool("Fly"));
		Assert.False(SmoothFollowCs.mee.runOnGround);
		Assert.True(LoopTrackCs.looptrackCs.booster.activeInHierarchy);
		Assert.Equal(new Vector3(0, 20, 0), AnimSp1.anim.boosterCoins.transform.position);
		Play.Seconds(9.5f);
		Assert.True(runner.rigidbody.useGravity);
		Assert.False(runner.anim.GetBool("Fly"));
		Assert.False(PlyerMStright.boosterEnabled);
		Assert.False(SmoothFollowCs.mee.runOnGround);
		Play.Seconds(1);
		Assert.True(SmoothFollowCs.mee.runOnGround);
	}

	[Fact]
	public void Restart2_respawns_above_the_checkpoint_in_its_lane () {
		Pickup("startPoint", -4.5f, 40);
		Pickup("Obstacle", 0, 200);
		Play.Press(KeyCode.LeftArrow);
		Play.Seconds(1);
		Play.Press(KeyCode.RightArrow);
		Play.Seconds(2);
		Assert.True(runner.StopRun);
		// Restart2 respawns near z 40, above the ground, in the checkpoint's lane; one second at
		// 78 takes the runner to about 118.
		runner.Restart2();
		Host.Step();
		Assert.False(runner.StopRun);
		Assert.False(runner.anim.GetBool("Dead"));
		Assert.InRange(runner.transform.position.z, 38, 42);
		Assert.True(runner.transform.position.y > 1);
		Play.Seconds(1);
		Assert.InRange(runner.transform.position.x, -4.55f, -4.45f);
		Assert.InRange(runner.transform.position.z, 110, 125);
	}

	/// <summary>
	/// At 78 a second the runner is near z 47 at 0.6 seconds, 78 at 1.0, 109 at 1.4 and past 240 by
	/// 4.6, so each check falls after a different box.
	/// </summary>
	[Fact]
	public void Ramps_and_water_roads_switch_the_camera_mode () {
		GameScene.Box("ramp2", "Untagged", new Vector3(0, -2.4f, 45), new Vector3(10, 0.2f, 10), false);
		GameScene.Box("ramp", "Untagged", new Vector3(0, -2.4f, 105), new Vector3(10, 0.2f, 10), false);
		Pickup("Ramp", 0, 180);
		GameScene.Box("camNormalTrigger", "Untagged", new Vector3(0, -1.5f, 240), new Vector3(3, 2, 2), true);
		Play.Seconds(0.6f);
		Assert.False(SmoothFollowCs.mee.runOnGround);
		Assert.True(SmoothFollowCs.mee.runOnballs);
		Play.Seconds(0.4f);
		Assert.True(SmoothFollowCs.mee.runOnGround);
		Assert.False(SmoothFollowCs.mee.runOnballs);
		Play.Seconds(0.4f);
		Assert.False(SmoothFollowCs.mee.runOnGround);
		Assert.False(SmoothFollowCs.mee.runOnballs);
		Play.Seconds(1.2f);
		Assert.False(SmoothFollowCs.mee.runOnGround);
		Play.Seconds(2);
		Assert.True(SmoothFollowCs.mee.runOnGround);
	}

	/// <summary>
	/// Character index 3 lowers the camera by 2 to 3.5; index is static and is set back before the
	/// asserts.
	/// </summary>
	[Fact]
	public void Camera_height_follows_the_chosen_character () {
		Play.Seconds(1);
		float first = Camera.main.transform.position.y;
		Host.Reset();
		characterSelTween.index = 3;
		GameScene.Build(false);
		Play.Seconds(1);
		characterSelTween.index = 0;
		Assert.Equal(3, SelectionLoop.myScript.ObjCountTemp);
		Assert.InRange(first - Camera.main.transform.position.y, 2, 3.5f);
	}

	/// <summary>
	/// The coin at 30 turns 100 into 101, and the best of 5000 stands because the crash comes near
	/// 1.3 seconds; each button box sits 10 in front of the camera, so a tap at the screen centre
	/// hits it.
	/// </summary>
	[Fact]
	public void Game_over_panel_adds_the_run_coins_once_and_its_buttons_load_levels () {
		PlayerPrefs.SetInt(GameEnums.Coins, 100);
		PlayerPrefs.SetInt(GameEnums.Distance, 5000);
		GameScene.Coin(new Vector3(0, -1.5f, 30));
		Pickup("Obstacle", 0, 100);
		Play.Seconds(2);
		Assert.True(runner.StopRun);
		Assert.Equal(101, PlayerPrefs.GetInt(GameEnums.Coins));
		Assert.Equal("101", GameObject.Find("Coins").guiText.text);
		Assert.Equal("5000", GameObject.Find("bestTxt").guiText.text);
		Assert.Equal(SmoothFollowCs.mee.distanceTraveled.ToString(), GameObject.Find("distanceTxt").guiText.text);

		string[] buttons = { "replay", "Upgrade", "home" };
		string[] levels = { "LoadingScene", "LoadingScene", "Menu" };
		string[] next = { "Game", "characterSelection", "characterSelection" };
		for (int i = 0; i < 3; i++) {
			GameObject button = GameScene.Box(buttons[i], "Untagged", Camera.main.transform.position + new Vector3(0, 0, 10), new Vector3(1, 1, 1), false);
			Play.Tap(360, 640);
			Assert.Equal(levels[i], Application.loadedLevelName);
			Assert.Equal(next[i], Loading.levelName);
			UnityEngine.Object.Destroy(button);
		}
		// Coins are still 101 after all three buttons, so the run's coin was added only once.
		Assert.Equal(101, PlayerPrefs.GetInt(GameEnums.Coins));
	}

	/// <summary>
	/// The coin is collected by z 30; the group passes 150 behind the runner at z 180, about 2.3
	/// seconds in, between the checks at 2.2 and 3.7 seconds.
	/// </summary>
	[Fact]
	public void Coins_spin_and_their_group_turns_them_back_on_150_behind_the_runner () {
		GameObject set = new GameObject("CoinsSet");
		set.transform.position = new Vector3(0, 0, 30);
		set.AddComponent<coinsVisibleCheck>();
		GameObject coin = GameScene.Coin(new Vector3(0, -1.5f, 30));
		coin.transform.parent = set.transform;
		Play.Seconds(1);
		Assert.False(coin.activeInHierarchy);
		Assert.Equal(1, Gui_PlayArea.gui.Coins);
		Play.Seconds(1.2f);
		Assert.False(coin.activeInHierarchy);
		Play.Seconds(1.5f);
		Assert.True(coin.activeInHierarchy);
		// One frame later the coin's up axis has changed, so it keeps spinning.
		Vector3 up = coin.transform.up;
		Host.Step();
		Assert.NotEqual(up, coin.transform.up);
	}
}
