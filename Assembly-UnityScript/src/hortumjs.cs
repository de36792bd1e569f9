/*
 * A tornado that lives for a time set by a saved upgrade level and rises slowly every frame. While
 * durum is true, it spins any tank on another layer that stays inside it by 20 degrees about the y
 * axis of that tank's root on each stay callback. durum is set when any collider on another layer
 * enters.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class hortumjs : MonoBehaviour
{
	public bool durum;

	private float bitirme;

	public virtual void Start()
	{
		// The lifetime is 3 s plus 2 s per saved level, so level 2 gives 7 s before bitir destroys
		// it. A missing key reads as 0, which gives 3 s.
		bitirme = 3f + (PlayerPrefs.GetFloat(tankjs.tanktag1 + "hortumbtsayi") * 2f);
		Debug.Log("HORTUM SAYı:" + PlayerPrefs.GetFloat(tankjs.tanktag1 + "hortumbtsayi"));
		Invoke("bitir", bitirme);
	}

	public virtual void bitir()
	{
		Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
		// It rises 0.0001 units per frame, so the climb speed depends on frame rate.
		float yuksek = transform.position.y + 0.0001f;
		Vector3 position = transform.position;
		position.y = yuksek;
		transform.position = position;
	}

	public virtual void OnTriggerEnter(Collider temas14)
	{
		if (temas14.gameObject.layer != gameObject.layer)
		{
			// Any collider on another layer arms the spin here, not only tanks.
			durum = true;
		}
	}

	public virtual void OnTriggerStay(Collider temas12)
	{
		if (temas12.gameObject.tag == "tank" && temas12.gameObject.layer != gameObject.layer && durum)
		{
			temas12.gameObject.transform.root.gameObject.transform.Rotate(0f, 20f, 0f);
		}
	}

	public virtual void OnTriggerExit(Collider temas13)
	{
		// A tank on another layer leaving clears durum, even while another such tank is still
		// inside; the caster's own tank leaving does not.
		if (temas13.gameObject.tag == "tank" && temas13.gameObject.layer != gameObject.layer)
		{
			durum = false;
			Debug.Log("durum false");
		}
	}
}
