// Stand-in for the iTween script (outside code): MoveTo glides an object over game time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public static Hashtable Hash (params object[] args) {
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	// Axes not given stay; it ends exactly at the target after "time" seconds.
	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.StartCoroutine(tween.Move(args));
	}

	IEnumerator Move (Hashtable args) {
		Vector3 from = transform.position, to = from;
		string[] axes = { "x", "y", "z" };
		for (int i = 0; i < 3; i++)
			if (args.ContainsKey(axes[i])) to[i] = Convert.ToSingle(args[axes[i]]);
		float time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		for (float passed = 0; passed < time; passed += Time.deltaTime) {
			transform.position = Vector3.Lerp(from, to, passed / time);
			yield return null;
		}
		transform.position = to;
		Destroy(this);
	}
}
