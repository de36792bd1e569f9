using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class hortumjs : MonoBehaviour
{
	public bool durum;

	private float bitirme;

	public virtual void Start()
	{
		((hortumjs)this).bitirme = 3f + (PlayerPrefs.GetFloat(tankjs.tanktag1 + "hortumbtsayi") * 2f);
		Debug.Log((object)RuntimeServices.op_Addition("HORTUM SAYı:", (object)PlayerPrefs.GetFloat(tankjs.tanktag1 + "hortumbtsayi")));
		((MonoBehaviour)this).Invoke("bitir", ((hortumjs)this).bitirme);
	}

	public virtual void bitir()
	{
		Object.Destroy((Object)((Component)this).gameObject);
	}

	public virtual void Update()
	{
		// The tornado rises 0.0001 units per frame, so its drift depends on frame rate.
		float num = ((Component)this).transform.position.y + 0.0001f;
		Vector3 position = ((Component)this).transform.position;
		position.y = num;
		((Component)this).transform.position = position;
	}

	public virtual void OnTriggerEnter(Collider temas14)
	{
		// Any object on another layer arms the spin, not only tanks.
		if (((Component)temas14).gameObject.layer != ((Component)this).gameObject.layer)
		{
			((hortumjs)this).durum = true;
		}
	}

	public virtual void OnTriggerStay(Collider temas12)
	{
		bool flag = true;
		// While armed, each physics step turns the touching tank's root 20 degrees about Y.
		if (((Component)temas12).gameObject.tag == "tank" && ((Component)temas12).gameObject.layer != ((Component)this).gameObject.layer && durum == flag)
		{
			((Component)((Component)temas12).gameObject.transform.root).gameObject.transform.Rotate(0f, 20f, 0f);
		}
	}

	public virtual void OnTriggerExit(Collider temas13)
	{
		// A tank on another layer leaving clears durum, even while another such tank is still
		// inside; the caster's own tank leaving does not.
		if (((Component)temas13).gameObject.tag == "tank" && ((Component)temas13).gameObject.layer != ((Component)this).gameObject.layer)
		{
			((hortumjs)this).durum = false;
			Debug.Log((object)"durum false");
		}
	}
}
