// The engine's part: builds the scene, then runs and prints a frame a line of input.
using System;
using System.Linq;
using UnityEngine;

static class Example
{
	static void Main (string[] args)
	{
		// The camera gets no box collider, so touch rays cast from its position never hit the
		// camera itself.
		var camara = Make ("Camara", 0, -10, false);
		camara.AddComponent<Camera> ();
		var touch = camara.AddComponent<TouchCollider> ();
		// A value of -1 sets every bit, so objects on any layer pass the mask.
		touch.mask.value = -1;
		touch.castAll = args.Contains ("castAll");
		touch.debugMode = args.Contains ("debugMode");
		var sound = new GameObject ("Sound").AddComponent<Sound> ();
		sound.source = sound.gameObject.AddComponent<AudioSource> ();
		sound.silbato = new AudioClip { name = "silbato" };
		foreach (var tipo in new[] { TouchTipo.pulsador, TouchTipo.tap }) {
			// The tap button sits at x -6 and the pulsador at x 0, and each gets a 4 by 4 box.
			var boton = Make (tipo.ToString (), tipo == TouchTipo.tap ? -6 : 0, 0).AddComponent<TouchScreen> ();
			boton.tipo = tipo;
			boton.clip = new AudioClip { name = "tono" };
			boton.source = boton.gameObject.AddComponent<AudioSource> ();
		}
		var aire = Make ("Aire", 2, 1).AddComponent<VibracionAire> ();
		aire.loop = args.Contains ("loop");
		aire.lineas = new GameObject ("Lineas");
		// Each input line is one touch, such as "Began 1 0" for phase Began at (1, 0, 0), and an
		// empty line means no touch; an unknown phase name or a bad number throws. Each line runs
		// one frame, then prints every object's position, whether it is hidden, and its volume
		// while it plays.
		for (string line; (line = Console.ReadLine ()) != null;) {
			var p = line.Split (' ');
			Input.touches = line == "" ? new Touch[0] : new[] { new Touch { phase = Enum.Parse<TouchPhase> (p [0]), position = new Vector3 (float.Parse (p [1]), float.Parse (p [2]), 0) } };
			MonoBehaviour.Frame ();
			Console.WriteLine (string.Join ("; ", GameObject.scene.Select (g => $"{g.name} {g.transform.position}" + (g.activeSelf ? "" : " hidden") + (g.GetComponent<AudioSource> () is { isPlaying: true } a ? " playing at " + a.volume : ""))));
		}
	}

	static GameObject Make (string name, float x, float z, bool box = true)
	{
		var g = new GameObject (name);
		g.transform.position = new Vector3 (x, 0, z);
		if (box)
			g.AddComponent<BoxCollider> ().size = new Vector3 (4, 4, 1);
		return g;
	}
}
