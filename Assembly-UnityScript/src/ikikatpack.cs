/*
 * A double-hit pickup. The first tank collider to touch it sets vuruskatlar to 2 on the tankjs of
 * that tank's root and calls kattetikle. The pickup then floats upward, and its root object is
 * destroyed one second later.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ikikatpack : MonoBehaviour
{
	public bool alindi;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (alindi)
		{
			// It rises 0.05 units per frame, so the distance risen in that second depends on frame
			// rate.
			float yuksek = transform.position.y + 0.05f;
			Vector3 position = transform.position;
			position.y = yuksek;
			transform.position = position;
		}
	}

	public virtual IEnumerator bitir()
	{
		yield return new WaitForSeconds(1f);
		Object.Destroy(transform.root.gameObject);
	}

	public virtual void OnTriggerEnter(Collider playertemas)
	{
		// alindi blocks any further pickup during the one-second rise.
		if (playertemas.gameObject.tag == "tank" && !alindi)
		{
			((tankjs)playertemas.gameObject.transform.root.gameObject.GetComponent(typeof(tankjs))).vuruskatlar = 2;
			((tankjs)playertemas.gameObject.transform.root.gameObject.GetComponent(typeof(tankjs))).kattetikle();
			alindi = true;
			StartCoroutine(bitir());
		}
	}
}
