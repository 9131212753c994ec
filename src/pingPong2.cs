using UnityEngine;

public class pingPong2 : MonoBehaviour {
	
	Transform attacher;
	public float yCenter;
	public int hight = 10;
	
	// Use this for initialization
	void Start () {
		attacher = transform.Find("SmashBoxAttacher");
	}
	
	// Update is called once per frame
	void Update () {
		// PingPong gives 0 to hight and half of it is subtracted, so with hight 10 y swings from
		// yCenter-5 to yCenter+5 at 2 units per second.
		transform.position = new Vector3(transform.position.x, yCenter + Mathf.PingPong(Time.time * 2, hight) - hight / 2f, transform.position.z);
	}
}
