using UnityEngine;

public class LoopTrackCs : MonoBehaviour {

	public static LoopTrackCs looptrackCs;
	public ParticleEmitter waterDrops;
	public GameObject booster;
	public GameObject Player;

	void Awake () {
		looptrackCs = this;
	}
}
