using UnityEngine;

public class TouchCollider : MonoBehaviour
{
	
	public struct hitParams
	{
		public RaycastHit hit;
		public Touch touch;
	}

	public LayerMask mask;
	public bool castAll;
	public bool debugMode;
	public GameObject[] outEvent = new GameObject[1];
	
	Vector3 pos = Vector3.zero;

	void Update ()
	{
		// solo ejecuto si hay toque
		if (Input.touches.Length == 0)
			return;
		
		// prendo el touch y lo proyecto en el viewport
		Touch t = Input.touches [0];
		// Only the first touch is cast. Any other fingers are ignored.
		Ray r = camera.ScreenPointToRay (t.position);
		
		// Z is dropped so the debug sphere sits on the z=0 plane.
		pos = new Vector3 (r.origin.x, r.origin.y, 0);
		
		if (castAll)
		{
			// genero un array con todos los gameobjects del raycast
			RaycastHit[] ALLhits = Physics.RaycastAll (r, Mathf.Infinity, mask);
			
			foreach (RaycastHit hit in ALLhits)
			{
				hitParams data = new hitParams ();
				data.hit = hit;
				data.touch = t;

				hit.transform.SendMessage ("OnTouch", data, SendMessageOptions.DontRequireReceiver);
			}
		}
		
		else
		{
			RaycastHit hit;
			GameObject prev = null;
			
			if (outEvent.Length > 0)
				prev = outEvent [0];
			
			// This is a new array each frame, so on a miss slot zero stays null and the previous
			// object gets OnOut.
			outEvent = new GameObject[1];
			
			// si el raycast pega algo, lo guardo en la variable hit
			if (Physics.Raycast (r, out hit, Mathf.Infinity, mask))
			{
				hitParams data = new hitParams ();
				data.hit = hit;
				data.touch = t;
				
				outEvent [0] = hit.transform.gameObject;
				hit.transform.SendMessage ("OnTouch", data, SendMessageOptions.DontRequireReceiver);
			}
			
			// OnOut is sent only when the hit object changes or the ray misses, not every frame.
			if (prev && prev != outEvent [0])
				prev.SendMessage ("OnOut", null, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	void OnDrawGizmos ()
	{
		if (debugMode)
			Gizmos.DrawSphere (pos, 2);
	}
}
