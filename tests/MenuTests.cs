/*
 * Tests for the menu scripts build each screen from bare GameObjects named as the scripts look
 * them up, drive it with Play taps and swipes or Host steps, and check PlayerPrefs, static fields
 * and Application.loadedLevelName. Taps on 3D buttons go through Play.TapAt, which expects the
 * main camera at the origin that SelectionScreen places. GUITexture buttons are tapped at the
 * centre of their screen rect. Tests that change static fields such as characterSelTween.index or
 * LoadXML.newgamename set them back at their end.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The menus, with their objects named as the scripts look them up.
/// </summary>
public class MenuTests {

	/// <summary>
	/// xUnit makes a new instance for every test, so this runs before each one; PlayerPrefs are
	/// cleared here separately from the host.
	/// </summary>
	public MenuTests () {
		Host.Reset();
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Ten in front of the camera and three below it, under the row of characters.
	/// </summary>
	static readonly Vector3 playOrBuys = new Vector3(0, -3, 10);

	/// <summary>
	/// Character n sits at x = n - 4, so Ch(1) is at -3 and Ch(7) at 3, one unit apart in a row at
	/// height 2.
	/// </summary>
	static Vector3 Ch (int n) {
		return new Vector3(n - 4, 2, 10);
	}

	// The selection screen: the main camera at the origin, the buttons 10 in front of it.
	static characterSelTween SelectionScreen () {
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		new GameObject("TotalCoins").AddComponent<GUIText>();
		// The Renderer is needed because PlayOrBuy reads the texture name from this button's
		// material.
		GameScene.Box("playOrBuys", "Untagged", playOrBuys, new Vector3(1, 1, 1), false).AddComponent<Renderer>();
		// The 0.8 boxes leave a 0.2 gap between neighbours, so a tap at a character's centre hits
		// only that one.
		for (int n = 1; n <= 7; n++)
			GameScene.Box("Ch" + n, "Untagged", Ch(n), new Vector3(0.8f, 0.8f, 1), false);
		GameScene.Box("Nxt", "Untagged", new Vector3(2, -3, 10), new Vector3(1, 1, 1), false);
		GameScene.Box("Prev", "Untagged", new Vector3(-2, -3, 10), new Vector3(1, 1, 1), false);
		GameScene.Box("StoreButton", "Untagged", new Vector3(2, 4, 10), new Vector3(1, 1, 1), false);
		GameObject home = GameScene.Box("home", "Untagged", new Vector3(-2, 4, 10), new Vector3(1, 1, 1), false);
		characterSelTween screen = new GameObject("CharacterCamera").AddComponent<characterSelTween>();
		screen.home = home.AddComponent<GUITexture>();
		screen.CharGroup = new GameObject("CharGroup");
		screen.place = new Transform[8];
		for (int i = 0; i < 8; i++) screen.place[i] = new GameObject("place").transform;
		// One frame runs before the screen is returned, so the first tap comes after an update.
		Host.Step();
		return screen;
	}

	/// <summary>
	/// The tests expect "BuyButton" for a character not yet owned and "PlayButton" for one that is.
	/// </summary>
	static string PlayOrBuy () {
		return GameObject.Find("playOrBuys").renderer.material.mainTexture.name;
	}

	/// <summary>
	/// Buying Player2 from 12000 coins leaves 2000, so the test expects a price of 10000; the
	/// unlock count goes from 0 to 1 and the loading scene is told to load Game next.
	/// </summary>
	[Fact]
	public void Character_selection_buys_an_affordable_character_and_the_game_gets_it () {
		PlayerPrefs.SetInt(GameEnums.Coins, 12000);
		SelectionScreen();
		Assert.Equal("12000", GameObject.Find("TotalCoins").guiText.text);
		Play.TapAt(Ch(2));
		Assert.Equal("BuyButton", PlayOrBuy());
		Play.TapAt(playOrBuys);
		Assert.Equal(2000, PlayerPrefs.GetInt(GameEnums.Coins));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars));
		Assert.Equal("Player2", characterSelTween.charSelected);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal("Game", Loading.levelName);
		Assert.Equal("PlayButton", PlayOrBuy());

		// Building the Game scene afresh shows the choice reached it: SelectionLoop takes 1, the
		// second character's index.
		Host.Reset();
		GameScene.Build(false);
		Host.Step();
		Assert.Equal(1, SelectionLoop.myScript.ObjCountTemp);
		// index is static, so it is set back to 0 for the tests that follow.
		characterSelTween.index = 0;
	}

	/// <summary>
	/// With 500 coins the buy tap changes nothing and loads no level.
	/// </summary>
	[Fact]
	public void Character_selection_refuses_what_it_cannot_afford_and_plays_what_is_owned () {
		PlayerPrefs.SetInt(GameEnums.Coins, 500);
		SelectionScreen();
		Play.TapAt(Ch(2));
		Play.TapAt(playOrBuys);
		Assert.Equal(500, PlayerPrefs.GetInt(GameEnums.Coins));
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars));
		Assert.Equal("", Application.loadedLevelName);

		// With two unlocks recorded, the third character counts as owned, so its button plays
		// without taking coins.
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars, 2);
		Play.TapAt(Ch(3));
		Assert.Equal("PlayButton", PlayOrBuy());
		Play.TapAt(playOrBuys);
		Assert.Equal(500, PlayerPrefs.GetInt(GameEnums.Coins));
		Assert.Equal("Player3", characterSelTween.charSelected);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}

	/// <summary>
	/// Swipes start at the screen centre; three left swipes of 200 pixels bring the index to 2 and
	/// one right swipe back to 1.
	/// </summary>
	[Fact]
	public void Character_selection_swipes_arrows_home_and_store () {
		characterSelTween screen = SelectionScreen();
		for (int i = 0; i < 3; i++) Play.Swipe(-200, 0);
		Assert.Equal(2, characterSelTween.index);
		Play.Swipe(200, 0);
		Assert.Equal(1, characterSelTween.index);
		// Here the vertical part (300) outweighs the horizontal part (200), and the index stays at
		// 1.
		Play.Swipe(-200, -300);
		Assert.Equal(1, characterSelTween.index);

		// Nxt and Prev shift CharGroup by one unit, left then right; x is read 0.2 seconds after
		// each tap.
		Play.TapAt(new Vector3(2, -3, 10));
		Play.Seconds(0.2f);
		Assert.Equal(-1, screen.CharGroup.transform.position.x);
		Play.TapAt(new Vector3(2, -3, 10));
		Play.Seconds(0.2f);
		Assert.Equal(-2, screen.CharGroup.transform.position.x);
		Play.TapAt(new Vector3(-2, -3, 10));
		Play.Seconds(0.2f);
		Assert.Equal(-1, screen.CharGroup.transform.position.x);

		Play.TapAt(new Vector3(2, 4, 10));
		Assert.Equal("StorePage", Application.loadedLevelName);
		Play.TapAt(new Vector3(-2, 4, 10));
		Assert.Equal("Menu", Application.loadedLevelName);
		characterSelTween.index = 0;
	}

	/// <summary>
	/// Five GUITextures named as the pause screen expects, with the mute script on "mute" and the
	/// pause script on its own "pause" object.
	/// </summary>
	static void PauseScreen () {
		foreach (string name in new[] { "mute", "home", "Tgame", "closebutton", "pausetitle" })
			new GameObject(name).AddComponent<GUITexture>();
		GameObject.Find("mute").AddComponent<mute>();
		new GameObject("pause").AddComponent<pauseScreen>();
		Host.Step();
	}

	static void TapButton (string name) {
		Rect r = GameObject.Find(name).guiTexture.GetScreenRect();
		Play.Tap(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>
	/// Closing puts the time scale back to 1, clears all three flags and removes the pause object.
	/// </summary>
	[Fact]
	public void Pause_screen_close_resumes_the_game () {
		PauseScreen();
		Time.timeScale = 0;
		Gui_PlayArea.gamePause = Gui_PlayArea.Is_SaveMePopShow = mute.mute1 = true;
		TapButton("closebutton");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Gui_PlayArea.gamePause || Gui_PlayArea.Is_SaveMePopShow || mute.mute1);
		Assert.Null(GameObject.Find("pause"));
	}

	[Fact]
	public void Pause_screen_mute_toggles_the_sound_and_home_loads_the_menu () {
		PauseScreen();
		TapButton("mute");
		Assert.True(mute.mute1);
		Assert.Equal(0, AudioListener.volume);
		TapButton("mute");
		Assert.False(mute.mute1);
		Assert.Equal(1, AudioListener.volume);
		Time.timeScale = 0;
		TapButton("home");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// The new game name is kept with a leading underscore until a tap appends it, with another
	/// underscore, to "oldgames" and leaves "newgms" in its place.
	/// </summary>
	[Fact]
	public void More_games_keeps_a_new_game_pending_once_and_a_tap_moves_it_to_the_old_games () {
		LoadXML.newgamename = "Racer";
		GameObject button = new GameObject("moregames");
		button.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		button.AddComponent<moregamesBtn>();
		Host.Step();
		Assert.Equal("_Racer", PlayerPrefs.GetString("newgamename"));
		Play.Tap(50, 50);
		Assert.Equal("__Racer", PlayerPrefs.GetString("oldgames"));
		Assert.Equal("newgms", PlayerPrefs.GetString("newgamename"));

		// PlayerPrefs survive Host.Reset, as the next assertion shows, and the pause screen's
		// Tgame button appends "_newgms" the same way.
		Host.Reset();
		new GameObject("moregames").AddComponent<moregamesBtn>();
		PauseScreen();
		Assert.Equal("newgms", PlayerPrefs.GetString("newgamename"));
		TapButton("Tgame");
		Assert.Equal("__Racer_newgms", PlayerPrefs.GetString("oldgames"));
		LoadXML.newgamename = "";
	}

	/// <summary>
	/// The first and third calls ask gameConfigs for the level-complete page, and the second shows
	/// an Advertisement instead.
	/// </summary>
	[Fact]
	public void Ads_alternate_between_the_level_complete_page_and_an_ad () {
		new GameObject("ads").AddComponent<Showads>();
		Host.Step();
		int shown = Advertisement.shown;
		Showads.inst.showad();
		Assert.Equal(gameConfigs.LEVELCOMPLETE_page, gameConfigs.mee.lastPage);
		// The stub keeps only the last page asked for, so clearing it lets the next assertion show
		// that no page was requested.
		gameConfigs.mee.lastPage = null;
		Showads.inst.showad();
		Assert.Equal(shown + 1, Advertisement.shown);
		Assert.Null(gameConfigs.mee.lastPage);
		Showads.inst.showad();
		Assert.Equal(gameConfigs.LEVELCOMPLETE_page, gameConfigs.mee.lastPage);
	}

	/// <summary>
	/// Each pass resets the host and builds a fresh scene; the music is expected to start only when
	/// Is_TryAgain is false.
	/// </summary>
	[Fact]
	public void Menu_music_plays_unless_coming_from_a_retry () {
		foreach (bool retry in new[] { false, true }) {
			Host.Reset();
			GameObject music = new GameObject("Sounds_Menu");
			music.AddComponent<AudioSource>().clip = new AudioClip();
			SoundsScript sounds = new GameObject("Sounds").AddComponent<SoundsScript>();
			sounds.Sounds_Menu = music;
			sounds.Is_TryAgain = retry;
			Host.Step();
			Assert.Equal(!retry, music.audio.isPlaying);
		}
	}

	[Fact]
	public void Loading_screen_loads_the_level_asked_for () {
		Loading.levelName = "characterSelection";
		new GameObject("Loading").AddComponent<Loading>();
		Host.Step();
		Assert.Equal("characterSelection", Application.loadedLevelName);
	}
}
