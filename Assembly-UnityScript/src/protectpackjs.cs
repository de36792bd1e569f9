/*
 * A shield pickup. The first tank contact adds 50 to the shared tankjs.shield, then the pack
 * floats upward each frame and its whole root is destroyed one second later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class protectpackjs : MonoBehaviour
{
	public bool alindi;
	
	public protectpackjs()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public  virtual void Update()
	{
		// The pack rises 0.05 units per frame, so how far it travels in that second depends on the
		// frame rate.
		if (this.alindi)
		{
			Vector3 pos = this.transform.position;
			pos.y = this.transform.position.y + 0.05f;
			this.transform.position = pos;
		}
	}
	
	public  virtual IEnumerator bitir()
	{
		yield return new WaitForSeconds(1);
		UnityEngine.Object.Destroy(this.transform.root.gameObject);
	}
	
	public  virtual void OnTriggerEnter(Collider playertemas)
	{
		// alindi makes the pack count once, for the first tank contact.
		if (playertemas.gameObject.tag == "tank" && !this.alindi)
		{
			tankjs.shield += 50;
			this.alindi = true;
			base.StartCoroutine(this.bitir());
		}
	}
	
	public virtual void Main()
	{
	}

}
