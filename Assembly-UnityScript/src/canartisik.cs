/*
 * On each enable, plays the open animation, plays the close animation after 1 s, and disables its
 * own object 0.5 s later. Re-enabling the object replays the whole 1.5 s cycle.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class canartisik : MonoBehaviour
{
	public Animation anim;

	public Light point;

	public LayerMask lyrmsk;

	public Light l1;

	public Light l2;

	public canartisik()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void OnEnable()
	{
		anim.Play("acyesilisikanim");
		StartCoroutine(kapatfn());
	}

	public virtual IEnumerator kapatfn()
	{
		yield return new WaitForSeconds(1f);
		Debug.Log("kapat");
		anim.Play("kapatyesilisikanim");
		yield return new WaitForSeconds(0.5f);
		gameObject.SetActive(false);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
