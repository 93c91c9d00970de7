// Replacement for iTween: each tween is a script on its object, advanced each frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	static System.Random random = new ();
	string type;
	Hashtable args;
	float t, volume, pitch;
	Vector3 start;

	public static Hashtable Hash (params object[] pairs)
	{
		var h = new Hashtable ();
		for (int i = 0; i < pairs.Length; i += 2) h [pairs [i]] = pairs [i + 1];
		return h;
	}
	public static void Init (GameObject target) { }
	public static void AudioTo (GameObject target, Hashtable args) => Add (target, "AudioTo", args);
	public static void ShakePosition (GameObject target, Hashtable args) => Add (target, "ShakePosition", args);

	public static void Stop (GameObject target, string type)
	{
		foreach (var c in target.components)
			if (c is iTween tween && tween.type == type)
				tween.End ();
	}
	static void Add (GameObject target, string type, Hashtable args)
	{
		var tween = target.AddComponent<iTween> ();
		(tween.type, tween.args, tween.start) = (type, args, target.transform.position);
		if (args ["audiosource"] is AudioSource source)
			(tween.volume, tween.pitch) = (source.volume, source.pitch);
	}
	float Get (string key) => Convert.ToSingle (args [key]);
	float Shake (float amount, float k) => (float) (random.NextDouble () * 2 - 1) * amount * (1 - k);

	void Update ()
	{
		if (args == null)
			return;
		// Progress is linear and ignores any easetype or delay key, unlike iTween.
		t = Math.Min (t + Time.deltaTime, Get ("time"));
		float k = t / Get ("time");
		if (args ["audiosource"] is AudioSource source)
			(source.volume, source.pitch) = (volume + (Get ("volume") - volume) * k, pitch + (Get ("pitch") - pitch) * k);
		else {
			var a = (Vector3) args ["amount"];
			transform.position = start + new Vector3 (Shake (a.x, k), Shake (a.y, k), Shake (a.z, k));
		}
		if (k < 1)
			return;
		t = 0;
		if ((string) args ["looptype"] == "loop")
			return;
		if (args ["oncomplete"] is string oncomplete)
			SendMessage (oncomplete, null, SendMessageOptions.DontRequireReceiver);
		End ();
	}
	void End ()
	{
		if (type == "ShakePosition")
			transform.position = start;
		// The finished tween stays on the object with its arguments cleared, unlike iTween, which
		// destroys its component.
		args = null;
	}
}
