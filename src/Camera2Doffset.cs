/*
 * Lists three plain choices, none, width and height, with no logic.
 */
using UnityEngine;

public enum Camera2Doffset {
	none,
	width,
	height
}
