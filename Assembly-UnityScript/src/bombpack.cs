/*
 * Pickup that adds 20 to a saved counter the first time a "tank"-tagged collider enters it. It
 * then rises 0.05 units per frame and destroys its whole root object one second later.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class bombpack : MonoBehaviour
{
	public bool alindi;

	public bombpack() : base()
	{
	}

	public virtual void OnEnable()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (this.alindi)
		{
			// The rise is per frame, so its speed depends on frame rate.
			float yuksek = this.transform.position.y + 0.05f;
			Vector3 position = this.transform.position;
			position.y = yuksek;
			this.transform.position = position;
		}
	}

	public virtual IEnumerator bitir()
	{
		yield return new WaitForSeconds(1f);
		UnityEngine.Object.Destroy(this.transform.root.gameObject);
	}

	public virtual void OnTriggerEnter(Collider playertemas)
	{
		// alindi makes the pack count once, for the first tank touch.
		if (playertemas.gameObject.tag == "tank" && !this.alindi)
		{
			// PlayerPrefs.GetFloat returns 0 for a missing key, so the first pickup stores 20.
			PlayerPrefs.SetFloat("roketbtbecerisayi", PlayerPrefs.GetFloat("roketbtbecerisayi") + 20f);
			this.alindi = true;
			this.StartCoroutine_Auto(this.bitir());
		}
	}

	public virtual void Main()
	{
	}
}
