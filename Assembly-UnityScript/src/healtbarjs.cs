/*
 * Each physics step reads the tank's health from the canjs on tankcanGO and its shield from the
 * static tankjs.shield, then sets two UI image fills to their ratios of the maximums. Nothing
 * updates while tankcanGO is null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[Serializable]
public class healtbarjs : MonoBehaviour
{
	public float sayi = 2f;

	public float maxhealt = 200f;

	private float healtyuzde;

	private float shieldyuze;

	public float ssayi = 2f;

	public float smaxshield = 100f;

	public Image healtuiImage;

	public Image shielduiImage;

	public GameObject tankGO;

	public GameObject tankcanGO;

	public virtual void Start()
	{
		// The maximums are copied from tankjs 0.2 s after start. Until then, the inspector values
		// (200 and 100 by default) are the divisors.
		Invoke("startfn", 0.2f);
	}

	public virtual void startfn()
	{
		maxhealt = tankjs.maxhealt;
		smaxshield = tankjs.maxshield;
	}

	public virtual void FixedUpdate()
	{
		if (!(tankcanGO == null))
		{
			sayi = ((canjs)tankcanGO.GetComponent(typeof(canjs))).can;
			ssayi = tankjs.shield;
			// Example: can 150 with maxhealt 200 gives a fill of 0.75. Images clamp fillAmount to
			// the 0–1 range.
			healtyuzde = sayi / maxhealt;
			healtuiImage.fillAmount = 1f * healtyuzde;
			shieldyuze = ssayi / smaxshield;
			shielduiImage.fillAmount = 1f * shieldyuze;
		}
	}
}
