/*
 * Keeps an audio source and clip, reachable through static self, set by each Awake.
 */
using UnityEngine;

public class Sound : MonoBehaviour {

	public static Sound self;
	public AudioSource source;
	public AudioClip silbato;


	void Awake(){
		self = this;
	}

}
