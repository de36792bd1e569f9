/*
 * A growing trigger sphere that damages objects on layers 8 and 9. Each one it reaches loses
 * canazaltsayi from canjs.can and has kirmiziaktive called on it.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class varildumanjs_canazalt : MonoBehaviour
{
	public SphereCollider cls;

	public float canazaltsayi;

	public varildumanjs_canazalt() : base()
	{
		this.canazaltsayi = 20f;
	}

	public virtual void Start()
	{
		// The gravity-free Rigidbody lets the trigger fire without the object falling.
		base.gameObject.AddComponent(typeof(Rigidbody));
		base.gameObject.rigidbody.useGravity = false;
	}

	public virtual void Update()
	{
		// Grows 0.1 per frame, clamped to the range 0.5 to 2.8. Starting from 0.5, it reaches 2.8
		// after 23 frames.
		this.cls.radius = this.cls.radius + 0.1f;
		this.cls.radius = Mathf.Clamp(this.cls.radius, 0.5f, 2.8f);
	}

	public virtual void OnTriggerEnter(Collider temasvarilpatla)
	{
		Debug.Log(temasvarilpatla.gameObject);
		if (temasvarilpatla.gameObject.layer == 8 || temasvarilpatla.gameObject.layer == 9)
		{
			// The damage applies once per entry, not per frame.
			temasvarilpatla.gameObject.GetComponent<canjs>().can = temasvarilpatla.gameObject.GetComponent<canjs>().can - this.canazaltsayi;
			temasvarilpatla.collider.gameObject.GetComponent<canjs>().kirmiziaktive();
		}
	}

	public virtual void Main()
	{
	}
}
