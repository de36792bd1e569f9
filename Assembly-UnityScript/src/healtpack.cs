/*
 * Pickup that adds 150 to the touching tank's canjs.can and shows yesilisik. It then floats upward
 * and removes its root object after one second. The alindi flag stops a second tank, or a repeat
 * touch, from collecting it twice.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class healtpack : MonoBehaviour
{
	public bool alindi;

	public GameObject yesilisik;

	public healtpack() : base()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (this.alindi)
		{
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
		if (playertemas.gameObject.tag == "tank" && !this.alindi)
		{
			// The touching object must carry a canjs component. No upper limit is applied to can
			// here.
			playertemas.gameObject.GetComponent<canjs>().can = playertemas.gameObject.GetComponent<canjs>().can + 150;
			this.yesilisik.SetActive(true);
			this.alindi = true;
			this.StartCoroutine_Auto(this.bitir());
		}
	}

	public virtual void Main()
	{
	}
}
