using UnityEngine;

/// <summary>
/// Builds the objects the Game scene holds, wired as the scene wires them (scenes are not shipped).
/// Ground tops at y -2.5, lanes at x -4.5, 0 and 4.5; the runner starts at z 0 in the middle lane.
/// </summary>
public static class GameScene {

	public static PlyerMStright Build (bool pickups) {
		GameObject aj = Box("AJ", "Player", new Vector3(0, -1.5f, 0), new Vector3(1, 2, 2), false);
		aj.AddComponent<Rigidbody>().mass = 50;
		aj.AddComponent<AudioSource>();
		PlyerMStright runner = aj.AddComponent<PlyerMStright>();
		runner.anim = aj.AddComponent<Animator>();
		runner.myplayer = aj;
		runner.fallClip = runner.jumpClip = runner.runClip = runner.slideClip = runner.loopcoinClip = new AudioClip();
		runner.magnetClip = runner.KeyClip = runner.HurtObstcleClip = runner.SideJump = new AudioClip();
		runner.CoinsBar = Prefab("CoinsBar");
		CoinsBar_GUI bar = runner.CoinsBar.AddComponent<CoinsBar_GUI>();
		bar.CoinsBar = Child(runner.CoinsBar, "Bar").AddComponent<GUITexture>();
		bar.CoinsFillBar = Child(runner.CoinsBar, "FillBar").AddComponent<GUITexture>();
		bar.FillingBars = new Texture[20];
		for (int i = 0; i < 20; i++) bar.FillingBars[i] = new Texture2D();
		runner.RunBar = Prefab("RunBar");
		runner.Effect_Booster = Prefab("Effect_Booster");
		runner.TourchLight = Prefab("TourchLight");

		new GameObject("CoinSound").AddComponent<AudioSource>().clip = new AudioClip();
		LoopTrackCs track = new GameObject("LoopTrack").AddComponent<LoopTrackCs>();
		track.waterDrops = new GameObject("waterDrops").AddComponent<ParticleEmitter>();
		track.booster = Prefab("booster");
		track.Player = aj;
		new GameObject("AnimSp1").AddComponent<AnimSp1>().boosterCoins = new GameObject("boosterCoins");
		new GameObject("Gui_PlayArea").AddComponent<Gui_PlayArea>();
		new GameObject("SelectionLoop").AddComponent<SelectionLoop>();

		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 5.5f, -15);
		cam.AddComponent<Camera>();
		SmoothFollowCs follow = cam.AddComponent<SmoothFollowCs>();
		follow._distance = new GameObject("distance").AddComponent<GUIText>();
		follow.dropsEffect = new GameObject("dropsEffect");
		follow.dropsEffect.AddComponent<ParticleSystem>();
		follow.magnetIcon = new GameObject("magnetIcon");

		Box("waterroad", "Ground", new Vector3(0, -3, 750), new Vector3(20, 1, 1500), false);

		new GameObject("levelFail").AddComponent<levelFail>();
		new GameObject("bestTxt").AddComponent<GUIText>();
		new GameObject("Coins").AddComponent<GUIText>();
		new GameObject("distanceTxt").AddComponent<GUIText>();

		if (pickups) {
			Box("2XCoinTrigger", "2XCoinTrigger", new Vector3(0, -1.5f, 50), new Vector3(2, 2, 2), true);
			Box("Magnet", "Magnet", new Vector3(0, -1.5f, 80), new Vector3(2, 2, 2), true);
			GameObject set = new GameObject("CoinsSet");
			set.tag = "CoinsSet";
			set.transform.position = new Vector3(0, 0, 300);
			set.AddComponent<coinsVisibleCheck>();
			for (int z = 100; z <= 300; z += 10)
				Coin(new Vector3(0, -1.5f, z)).transform.parent = set.transform;
			Box("key", "playerKeys", new Vector3(0, -1.5f, 400), new Vector3(2, 2, 2), true);
			Box("Obstacle", "Obstacle", new Vector3(0, -1.5f, 800), new Vector3(3, 2, 2), true);
		}
		return runner;
	}

	public static GameObject Box (string name, string tag, Vector3 position, Vector3 size, bool trigger) {
		GameObject g = new GameObject(name);
		g.tag = tag;
		g.transform.position = position;
		Collider c = g.AddComponent<Collider>();
		c.size = size;
		c.isTrigger = trigger;
		return g;
	}

	public static GameObject Coin (Vector3 position) {
		GameObject coin = Box("Coin", "Coin", position, new Vector3(2, 2, 2), true);
		coin.AddComponent<cointRotation>();
		return coin;
	}

	static GameObject Prefab (string name) {
		GameObject g = new GameObject(name);
		g.SetActive(false);
		return g;
	}

	static GameObject Child (GameObject parent, string name) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		return g;
	}
}
