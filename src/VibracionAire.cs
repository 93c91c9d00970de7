/*
 * Shakes this object and shows lineas while touched, driven by OnTouch and OnOut from
 * TouchCollider. A touch start shows lineas and begins a half-second shake, looping when loop is
 * set. The touch ending, or OnOut when the touch leaves the object, hides lineas and stops the
 * shake.
 */
using UnityEngine;

public class VibracionAire : MonoBehaviour
{
	
	public GameObject lineas;
	public bool loop;

	bool touched;
	
	/// <summary>
	/// Hides lineas on each enable, so it starts hidden until touched.
	/// </summary>
	void OnEnable ()
	{
		// lineas may be unset, so each use checks it first.
		if (lineas)
			lineas.SetActiveRecursively (false);
	}
	
	// frente a un evento OnTouch de TouchCollider
	public void OnTouch (TouchCollider.hitParams param)
	{
		if (param.touch.phase == TouchPhase.Began)
		{
			if (lineas)
				lineas.SetActiveRecursively (true);
			
			touched = true;

			// A looping shake ends through the Stop on TouchPhase.Ended or OnOut.
			if (loop)
				iTween.ShakePosition (gameObject, iTween.Hash ("amount", new Vector3 (1, 1, 0), "time", .5f, "looptype", "loop"));
			else
				iTween.ShakePosition (gameObject, iTween.Hash ("amount", new Vector3 (1, 1, 0), "time", .5f));
		}
		
		else if (param.touch.phase == TouchPhase.Ended)
		{
			if (lineas)
				lineas.SetActiveRecursively (false);
			touched = false;
			iTween.Stop (gameObject, "ShakePosition");
		}
	}
	
	public void OnOut ()
	{
		if (lineas)
			lineas.SetActiveRecursively (false);
		
		touched = false;
		iTween.Stop (gameObject, "ShakePosition");
	}
}
