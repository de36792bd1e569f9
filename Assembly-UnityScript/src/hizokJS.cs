/*
 * On enable, the sprite is shown at full opacity. It then fades by 0.05 alpha every frame, the
 * attached audio stops once alpha drops below 0.5, and the object deactivates after 1 s.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class hizokJS : MonoBehaviour
{
	public virtual void OnEnable()
	{
		Debug.Log(GetComponent<SpriteRenderer>().color.a);
		Color color = GetComponent<SpriteRenderer>().color;
		color.a = 1;
		GetComponent<SpriteRenderer>().color = color;
		Debug.Log(GetComponent<SpriteRenderer>().color.a);
		Invoke("bitir", 1f);
	}

	public virtual void Update()
	{
		// The fade is per frame, so its speed follows the frame rate. Alpha goes from 1 to below
		// 0.5 in about 11 frames.
		float alfa = GetComponent<SpriteRenderer>().color.a - 0.05f;
		Color color = GetComponent<SpriteRenderer>().color;
		color.a = alfa;
		GetComponent<SpriteRenderer>().color = color;
		if (!(GetComponent<SpriteRenderer>().color.a >= 0.5f))
		{
			audio.Stop();
		}
	}

	public virtual void bitir()
	{
		gameObject.SetActive(false);
	}
}
