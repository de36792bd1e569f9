/*
 * Runs a loading screen. It reads the scene name from PlayerPrefs, waits 0.95 s, then starts an
 * async load. Each FixedUpdate then pushes the load progress into the bar and keeps the rocket
 * graphic under yuklesonGO. When progress reaches 0.8, the bar and rocket hide and baslaGO
 * appears. If the "baslabt" pref is empty, scene activation is held back until baslafn releases
 * it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SeviyeYuklemeJS : MonoBehaviour
{
	public AsyncOperation async;

	public float yuklesayi;

	/// <summary>
	/// Gates FixedUpdate, because async is null until yuklefn runs.
	/// </summary>
	private bool durum;

	public bool basla;

	public gelistirgostergebarJS barjs;

	public GameObject barGO;

	public string yuklenecekseviye;

	public GameObject yuklesonGO;

	public GameObject roketGO;

	public GameObject baslaGO;

	public SeviyeYuklemeJS()
	{
		yuklenecekseviye = string.Empty;
	}

	public virtual void Start()
	{
		Vector3 position = roketGO.transform.position;
		position.y = yuklesonGO.transform.position.y - 1.6f;
		roketGO.transform.position = position;
		Debug.Log(PlayerPrefs.GetString("yuklenecekseviye"));
		yuklenecekseviye = PlayerPrefs.GetString("yuklenecekseviye");
		barjs = (gelistirgostergebarJS)barGO.GetComponent("gelistirgostergebarJS");
		StartCoroutine(tetiklefn());
	}

	public virtual IEnumerator tetiklefn()
	{
		Debug.Log("tetike");
		yield return new WaitForSeconds(0.95f);
		yuklefn();
		Debug.Log("tetikendi");
	}

	public virtual void baslafn()
	{
		// Valid only after yuklefn has created async.
		async.allowSceneActivation = true;
	}

	public virtual void yuklefn()
	{
		async = Application.LoadLevelAsync(yuklenecekseviye);
		durum = true;
		// An empty "baslabt" holds the scene. "yok" lets it activate at once and resets the pref
		// so the next load waits. Any other value also activates at once.
		if (PlayerPrefs.GetString("baslabt") == string.Empty)
		{
			async.allowSceneActivation = false;
		}
		else if (PlayerPrefs.GetString("baslabt") == "yok")
		{
			PlayerPrefs.SetString("baslabt", string.Empty);
		}
		Debug.Log("Yüklendi");
	}

	public virtual void FixedUpdate()
	{
		if (!durum)
		{
			return;
		}
		barjs.sayi = async.progress;
		barjs.guncelle();
		Vector3 position = roketGO.transform.position;
		position.x = yuklesonGO.transform.TransformPoint(Vector3.zero).x;
		roketGO.transform.position = position;
		// While activation is held, Unity's progress stops at 0.9, so the 0.8 threshold is still
		// reached.
		if (async.progress >= 0.8f)
		{
			roketGO.SetActive(false);
			barGO.transform.gameObject.SetActive(false);
			baslaGO.SetActive(true);
		}
	}

	public virtual void Main()
	{
		Resources.UnloadUnusedAssets();
	}
}
