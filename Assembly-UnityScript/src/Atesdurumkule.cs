/*
 * Enum of three states, Kirmizi, Yesil and Mavi, stored as ints 0 to 2.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public enum Atesdurumkule : int
{
	Kirmizi = 0,
	Yesil = 1,
	Mavi = 2,
}
