/*
 * Plays a clip when TouchCollider sends OnTouch to this object. In tap mode each touch start plays
 * a one-shot; in pulsador mode it plays while pressed and fades out on release.
 */
using UnityEngine;

public enum TouchTipo
{
	pulsador,
	tap,
}


public class TouchScreen : MonoBehaviour
{
	
	public TouchTipo tipo = TouchTipo.tap;
	
	public AudioClip clip;
	public AudioSource source;

	
	void Start ()
	{
		source.clip = clip;
		iTween.Init (gameObject);
	}
	
	// frente a un evento OnTouch de TouchCollider
	public void OnTouch (TouchCollider.hitParams param)
	{
		switch (tipo)
		{
		case TouchTipo.pulsador:
			if (param.touch.phase == TouchPhase.Began)
			{
				// Cancels a fade left from an earlier release, so it cannot silence this restart.
				iTween.Stop (gameObject, "AudioTo");
				source.volume = 1;
				source.Play ();
			}
			else if (param.touch.phase == TouchPhase.Ended)
				iTween.AudioTo (gameObject, iTween.Hash ("audiosource", source, "volume", 0, "pitch", 1, "time", .3f, "oncomplete", "AudioOff"));
			break;
		case TouchTipo.tap:
			if (param.touch.phase == TouchPhase.Began)
				source.PlayOneShot (clip, source.volume);
			break;
		}
	}
	
	/// <summary>
	/// Called by the fade's oncomplete, so stopping waits until volume reaches zero.
	/// </summary>
	public void AudioOff ()
	{
		source.Stop ();
	}
}
