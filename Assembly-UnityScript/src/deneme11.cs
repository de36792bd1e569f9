/*
 * Runs a spinning, growing saw that deals one hit per activation. On enable it picks a stripe
 * object by the "testerebtsayi" pref, copies its damage from tankjs.tessterehasar, and schedules
 * bitir. Each Update pins sp at a fixed offset from anaGO, spins the object and grows its scale.
 * The first enemy tank it touches loses can and is told to target this saw's root. Later contacts
 * in the same activation do no damage.
 */
using System;
using UnityEngine;

[Serializable]
public class deneme11 : MonoBehaviour
{
	public GameObject sp;

	public GameObject spc;

	public Transform anaGO;

	public bool aktif;

	public float hasarsayi;

	public float guckatsayi;

	public GameObject serit1;

	public GameObject serit2;

	public deneme11()
	{
		aktif = true;
		guckatsayi = 1f;
	}

	public virtual void OnDisable()
	{
		audio.Stop();
		// Rewinding to 0 makes the sound start from the beginning on the next enable.
		audio.time = 0f;
	}

	public virtual void OnEnable()
	{
		float seviye = PlayerPrefs.GetFloat("testerebtsayi");
		// Level 2 or 3 shows serit1 and level 4 shows serit2. Any other value leaves both as they
		// were.
		if (seviye == 2f)
		{
			serit1.SetActive(true);
			serit2.SetActive(false);
		}
		else if (seviye == 3f)
		{
			serit1.SetActive(true);
			serit2.SetActive(false);
		}
		else if (seviye == 4f)
		{
			serit2.SetActive(true);
			serit1.SetActive(false);
		}
		hasarsayi = tankjs.tessterehasar;
		aktif = true;
		// Invoke counts scaled time, so scaling by timeScale keeps the saw's life near 2.5 real
		// seconds.
		Invoke("bitir", Time.timeScale * 2.5f);
	}

	public virtual void bitir()
	{
		Vector3 localScale = transform.localScale;
		// Shrinking to 0.1 makes the next activation's growth start small again.
		localScale.x = 0.1f;
		transform.localScale = localScale;
		Vector3 localScale2 = transform.localScale;
		localScale2.y = 0.1f;
		transform.localScale = localScale2;
		sp.gameObject.SetActive(false);
		spc.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}

	public virtual void Update()
	{
		Vector3 position = sp.gameObject.transform.position;
		position.x = anaGO.position.x - 1.19f;
		sp.gameObject.transform.position = position;
		Vector3 position2 = sp.gameObject.transform.position;
		position2.y = anaGO.position.y + 0.67f;
		sp.gameObject.transform.position = position2;
		Vector3 position3 = sp.gameObject.transform.position;
		position3.z = anaGO.position.z;
		sp.gameObject.transform.position = position3;
		// Turns 12 degrees per frame, not per second.
		transform.Rotate(0f, 0f, -12f);
		Vector3 localScale = transform.localScale;
		// The scale is clamped before the 0.05 is added. Starting from 0.1 it reaches 0.8 after 14
		// frames, then settles at 0.85, since each frame clamps back to 0.8 and adds 0.05.
		localScale.x = Mathf.Clamp(transform.localScale.x, 0f, 0.8f);
		transform.localScale = localScale;
		Vector3 localScale2 = transform.localScale;
		localScale2.y = Mathf.Clamp(transform.localScale.y, 0f, 0.8f);
		transform.localScale = localScale2;
		Vector3 localScale3 = transform.localScale;
		localScale3.x = transform.localScale.x + 0.05f;
		transform.localScale = localScale3;
		Vector3 localScale4 = transform.localScale;
		localScale4.y = transform.localScale.y + 0.05f;
		transform.localScale = localScale4;
	}

	public virtual void OnTriggerEnter(Collider collision)
	{
		// sp and spc appear on any trigger contact, enemy or not, and hide again on exit.
		sp.gameObject.SetActive(true);
		spc.gameObject.SetActive(true);
		if (collision.gameObject.layer != gameObject.layer && collision.gameObject.tag == "tank")
		{
			Debug.Log("düsman testere");
			// Needs a canjs on the hit collider's object and a targetjs on its root. Damage is
			// hasarsayi × guckatsayi: for example, 20 × 1 lowers can by 20.
			if (aktif)
			{
				((canjs)collision.collider.gameObject.GetComponent(typeof(canjs))).can = ((canjs)collision.collider.gameObject.GetComponent(typeof(canjs))).can - hasarsayi * guckatsayi;
				((canjs)collision.collider.gameObject.GetComponent(typeof(canjs))).kirmiziaktive();
				((targetjs)collision.collider.gameObject.transform.root.gameObject.GetComponent(typeof(targetjs))).targetGO = transform.root.gameObject;
				// One hit per activation; OnEnable sets aktif again.
				aktif = false;
			}
		}
	}

	public virtual void OnTriggerExit(Collider collision2)
	{
		sp.gameObject.SetActive(false);
		spc.gameObject.SetActive(false);
	}

	public virtual void Main()
	{
		Physics.IgnoreLayerCollision(8, 8);
	}
}
