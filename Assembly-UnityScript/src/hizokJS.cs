using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class hizokJS : MonoBehaviour
{
	public virtual void OnEnable()
	{
		Debug.Log((object)((Component)this).GetComponent<SpriteRenderer>().color.a);
		// Each enable restores full opacity. Update then lowers it by 0.05 per frame.
		int num = 1;
		Color color = ((Component)this).GetComponent<SpriteRenderer>().color;
		color.a = num;
		((Component)this).GetComponent<SpriteRenderer>().color = color;
		Debug.Log((object)((Component)this).GetComponent<SpriteRenderer>().color.a);
		((MonoBehaviour)this).Invoke("bitir", (float)1);
	}

	public virtual void Update()
	{
		float num = ((Component)this).GetComponent<SpriteRenderer>().color.a - 0.05f;
		Color color = ((Component)this).GetComponent<SpriteRenderer>().color;
		color.a = num;
		((Component)this).GetComponent<SpriteRenderer>().color = color;
		// Sound stops once alpha falls below 0.5, about 10 to 11 frames after enable. The object
		// hides after 1 s regardless.
		if (!(((Component)this).GetComponent<SpriteRenderer>().color.a >= 0.5f))
		{
			((Component)this).audio.Stop();
		}
	}

	public virtual void bitir()
	{
		((Component)this).gameObject.SetActive(false);
	}
}
