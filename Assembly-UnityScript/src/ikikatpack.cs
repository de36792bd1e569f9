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
		bool flag = true;
		// After pickup the pack rises 0.05 units per frame until bitir removes it.
		if (((ikikatpack)this).alindi == flag)
		{
			float num = ((Component)this).transform.position.y + 0.05f;
			Vector3 position = ((Component)this).transform.position;
			position.y = num;
			((Component)this).transform.position = position;
		}
	}

	public virtual IEnumerator bitir()
	{
		yield return (object)new WaitForSeconds((float)1);
		// This destroys the whole root object, one second after pickup.
		Object.Destroy((Object)((Component)((Component)this).transform.root).gameObject);
	}

	public virtual void OnTriggerEnter(Collider playertemas)
	{
		// Any "tank" collider takes the pack, not only the player. Its root tank gets multiplier 2
		// and kattetikle is called.
		if (((Component)playertemas).gameObject.tag == "tank" && !((ikikatpack)this).alindi)
		{
			((tankjs)(object)((Component)((Component)playertemas).gameObject.transform.root).gameObject.GetComponent(typeof(tankjs))).vuruskatlar = 2;
			((tankjs)(object)((Component)((Component)playertemas).gameObject.transform.root).gameObject.GetComponent(typeof(tankjs))).kattetikle();
			((ikikatpack)this).alindi = true;
			((ikikatpack)this).StartCoroutine(bitir());
		}
	}
}
