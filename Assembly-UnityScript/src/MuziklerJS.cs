/*
 * Each frame the source sits at sample 0, plays a random clip from Muzikler; Range's exclusive
 * upper bound lets any clip be picked.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class MuziklerJS : MonoBehaviour
{
	public AudioSource asource;
	public AudioClip[] Muzikler;
	public MuziklerJS()
	{
	}

	public void Start()
	{
	}

	public void Update()
	{
		if (asource.timeSamples == 0)
		{
			asource.clip = this.Muzikler[UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Muzikler))];
			asource.Play();
		}
	}

	public void Main()
	{
	}
}
