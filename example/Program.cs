using System;
using UnityEngine;

/// <summary>
/// The start: plays one run of the Game scene on the engine stand-in, pressing each KEY in turn,
/// one a second from the first second, until 1 s after the run stops, or 30 s.
/// </summary>
public static class Program {

	public static int Main (string[] args) {
		string[] names = { "Left", "Right", "Up", "Down" };
		KeyCode[] keys = { KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.DownArrow };
		foreach (string a in args) {
			if (Array.IndexOf(names, a) < 0) {
				Console.Error.WriteLine("usage: dotnet run --project example -- [Left|Right|Up|Down ...]");
				return 2;
			}
		}
		PlyerMStright runner = GameScene.Build(true);
		int stopped = -1;
		for (int frame = 1; frame <= 1500 && (stopped < 0 || frame <= stopped + 50); frame++) {
			int second = frame / 50;
			bool press = frame % 50 == 0 && second <= args.Length;
			if (press) Host.Key(keys[Array.IndexOf(names, args[second - 1])], true);
			Host.Step();
			if (press) Host.Key(keys[Array.IndexOf(names, args[second - 1])], false);
			if (stopped < 0 && runner.StopRun) stopped = frame;
			if (frame % 50 == 0) {
				Vector3 p = runner.transform.position;
				Console.WriteLine("{0,3:0}s  x {1,6:0.00}  y {2,6:0.00}  z {3,7:0.00}  coins {4}  distance {5}", Time.time, p.x, p.y, p.z, Gui_PlayArea.gui.Coins, SmoothFollowCs.mee._distance.text);
			}
		}
		Console.WriteLine("run stopped: {0}", runner.StopRun);
		Console.WriteLine("panel: best {0}, coins {1}, distance {2}", GameObject.Find("bestTxt").guiText.text, GameObject.Find("Coins").guiText.text, GameObject.Find("distanceTxt").guiText.text);
		Console.WriteLine("PlayerPrefs: Coins {0}, Distance {1}, NumberOfKeys {2}", PlayerPrefs.GetInt(GameEnums.Coins), PlayerPrefs.GetInt(GameEnums.Distance), PlayerPrefs.GetInt(GameEnums.NumberOfKeys));
		return 0;
	}
}
