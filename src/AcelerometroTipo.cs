/*
 * Declares three named cases, golpe, pasos and duracion, with no logic.
 */
using UnityEngine;

public enum AcelerometroTipo
{
	golpe,
	pasos,
	duracion,
}
