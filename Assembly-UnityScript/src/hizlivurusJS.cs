using System;
using UnityEngine;

[Serializable]
public class hizlivurusJS : MonoBehaviour
{
	public float vurusguc;

	public bool aktif = true;

	public GameObject carpisikGO;

	public float guckatsayi = 1f;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Each enable re-arms one hit and schedules the end: bitir after 0.4 s, then bitir2
	/// Time.timeScale / 3 s later.
	/// </summary>
	public virtual void OnEnable()
	{
		carpisikGO.SetActive(false);
		aktif = true;
		((MonoBehaviour)this).Invoke("bitir", 0.4f);
	}

	public virtual void Update()
	{
	}

	public virtual void bitir()
	{
		((Component)((Component)this).gameObject.transform.root).rigidbody.drag = 0f;
		carpisikGO.SetActive(false);
		((MonoBehaviour)this).Invoke("bitir2", Time.timeScale / 3f);
	}

	public virtual void bitir2()
	{
		((tankjs)((Component)((Component)this).transform.root).gameObject.GetComponent(typeof(tankjs))).hareketdurdur();
		((Component)this).gameObject.SetActive(false);
		// hareketengelle is static, so this unblocks movement everywhere it is read.
		tankjs.hareketengelle = false;
	}

	public virtual void OnTriggerEnter(Collider collision14)
	{
		bool flag = true;
		if (((Component)collision14).gameObject.layer != ((Component)this).gameObject.layer && ((Component)collision14).gameObject.tag == "tank")
		{
			Debug.Log((object)"hizli vurus");
			// aktif allows one damage hit per activation. Damage is vurusguc * guckatsayi, e.g. 30
			// * 2 = 60.
			if (aktif == flag)
			{
				carpisikGO.SetActive(true);
				((canjs)(object)((Component)((Component)collision14).collider).gameObject.GetComponent(typeof(canjs))).can -= vurusguc * guckatsayi;
				((canjs)(object)((Component)((Component)collision14).collider).gameObject.GetComponent(typeof(canjs))).kirmiziaktive();
				((targetjs)(object)((Component)((Component)((Component)collision14).collider).gameObject.transform.root).gameObject.GetComponent(typeof(targetjs))).targetGO = ((Component)((Component)this).transform.root).gameObject;
				aktif = false;
			}
		}
	}
}
