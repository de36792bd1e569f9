/*
 * Holds a can value that other scripts lower. Once can drops below 1, Update starts patla. patla
 * shows duman, waits bekletmesure seconds, and then, if yoketdurum is set, destroys either the
 * whole root or this object alone.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class canjs : MonoBehaviour
{
	public float can;

	public float bekletmesure;

	public GameObject duman;

	public bool aktif;

	public bool yoketdurum;

	public bool anaobjeyoket;

	public GameObject kirmiziGO;

	public canjs()
	{
		can = 100f;
		bekletmesure = 1.5f;
		aktif = true;
		yoketdurum = true;
	}

	public virtual void Start()
	{
	}

	public virtual void kirmiziaktive()
	{
		// The off-then-on toggle reruns kirmiziGO's OnEnable, restarting whatever it plays on
		// activation.
		kirmiziGO.SetActive(false);
		kirmiziGO.SetActive(true);
	}

	public virtual void Update()
	{
		if (can < 1f && aktif)
		{
			StartCoroutine(patla());
		}
	}

	public virtual IEnumerator patla()
	{
		// Cleared first so that later Update calls, which still see can below 1, do not start
		// patla again.
		aktif = false;
		duman.SetActive(true);
		yield return new WaitForSeconds(bekletmesure);
		if (yoketdurum)
		{
			if (anaobjeyoket)
			{
				// With anaobjeyoket set, the entire hierarchy from the top root is removed, not
				// just this object.
				UnityEngine.Object.Destroy(transform.root.gameObject);
			}
			else
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			Debug.Log("düsman patla");
		}
	}

	public virtual void Main()
	{
	}
}
