using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class katlivursimgejs : MonoBehaviour
{
	public Image ekransimgeGO;

	public GameObject simgeobje;

	public virtual void OnEnable()
	{
		// Looked up once: OnDisable hides the icon, and a tag search finds no inactive object.
		if (simgeobje == null)
		{
			ekransimgeGO = (Image)GameObject.FindGameObjectWithTag("MPikikatsimge").GetComponent(typeof(Image));
			simgeobje = GameObject.FindGameObjectWithTag("MPikikatsimge").gameObject;
		}
		// Toggling off then on makes the icon's own OnEnable handlers run again even if it was
		// already active.
		simgeobje.SetActive(false);
		simgeobje.SetActive(true);
		ekransimgeGO.enabled = true;
	}

	public virtual void OnDisable()
	{
		ekransimgeGO.enabled = false;
		simgeobje.SetActive(false);
	}
}
