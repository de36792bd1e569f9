using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class kuleatesjs : MonoBehaviour
{
	public GameObject target;

	public GameObject nocollision;

	public GameObject kirmiziholoGO;

	public GameObject yesilholoGO;

	public GameObject maviholoGO;

	public GameObject patlamaobje;

	public Atesdurum state = Atesdurum.Kirmizi;

	public int renkd;

	public bool aktif = true;

	public GameObject kaynakGO;

	public float atesguc;

	public canjs kaynakcanjs;

	public virtual IEnumerator bitir()
	{
		yield return (object)new WaitForSeconds((float)3);
		Object.Destroy((Object)((Component)this).gameObject);
	}

	public virtual void OnEnable()
	{
	}

	public virtual void Start()
	{
		((MonoBehaviour)this).StartCoroutine(bitir());
		// renkd selects the colour: 0 red, 1 green, 2 blue. Other values keep the default state
		// and show no holo.
		int num = renkd;
		if (num == 0)
		{
			state = Atesdurum.Kirmizi;
			kirmiziholoGO.SetActive(true);
		}
		else if (num == 1)
		{
			state = Atesdurum.Yesil;
			yesilholoGO.SetActive(true);
		}
		else if (num == 2)
		{
			state = Atesdurum.Mavi;
			maviholoGO.SetActive(true);
		}
		((Component)this).transform.LookAt(target.transform);
		// The shell never collides with nocollision's collider.
		Physics.IgnoreCollision(((Component)this).gameObject.collider, nocollision.gameObject.collider, true);
		kaynakcanjs = (canjs)kaynakGO.GetComponentInChildren(typeof(canjs));
	}

	public virtual void FixedUpdate()
	{
		((Component)this).rigidbody.AddForce(((Component)this).transform.forward * 5f);
	}

	/// <summary>
	/// This runs as a coroutine. It reacts only to objects on another layer, and only while aktif
	/// holds.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision temas)
	{
		bool flag = true;
		if (temas.gameObject.layer != ((Component)this).gameObject.layer && aktif == flag)
		{
			Debug.Log((object)RuntimeServices.op_Addition("KULE ATEŞ Dokun:", (object)((Component)temas.collider).gameObject));
			((Component)this).rigidbody.drag = 100f;
			// Hitting "protectaynala" damages the shell's source canjs instead of the target.
			if (temas.gameObject.name == "protectaynala")
			{
				kaynakcanjs.can -= atesguc;
				kaynakcanjs.kirmiziaktive();
				Debug.Log((object)"AYNALA............");
			}
			// Layers 8 and 9 take atesguc damage and set off the explosion; aktif then blocks
			// further hits.
			if (temas.gameObject.layer == 8 || temas.gameObject.layer == 9)
			{
				((canjs)(object)((Component)temas.collider).gameObject.GetComponent(typeof(canjs))).can -= atesguc;
				((canjs)(object)((Component)temas.collider).gameObject.GetComponent(typeof(canjs))).kirmiziaktive();
				patlamaobje.SetActive(true);
				aktif = false;
				yield return (object)new WaitForSeconds((float)1);
				Object.Destroy((Object)((Component)this).gameObject);
				Debug.Log((object)((Component)temas.collider).gameObject);
			}
			// On other layers the shell turns invisible and is destroyed 2 s later.
			int num = 0;
			Color color = ((Component)this).gameObject.renderer.material.color;
			color.a = num;
			((Component)this).gameObject.renderer.material.color = color;
			yield return (object)new WaitForSeconds((float)2);
			Object.Destroy((Object)((Component)this).gameObject);
		}
	}
}
