/*
 * On enable, restarts and plays a flash animation, then disables itself after 1.3 s. When
 * cangostergeaktifet is set, it first toggles cangosterge off and on.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class canazalisikJS : MonoBehaviour
{
	public Animation anim;

	public bool cangostergeaktifet;

	public GameObject cangosterge;

	public canazalisikJS()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void OnEnable()
	{
		if (cangostergeaktifet)
		{
			// Switching off and then on makes cangosterge's OnEnable run again even if it was
			// already active.
			cangosterge.gameObject.SetActive(false);
			cangosterge.gameObject.SetActive(true);
		}
		anim.Stop();
		anim.Play("ackirmiziisikanim");
		StartCoroutine(kapatfn());
	}

	public virtual IEnumerator kapatfn()
	{
		yield return new WaitForSeconds(1.3f);
		anim.Stop();
		gameObject.SetActive(false);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
