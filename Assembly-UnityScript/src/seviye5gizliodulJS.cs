using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class seviye5gizliodulJS : MonoBehaviour
{
	public string alindikayit;
	
	public GameObject gizliodulGO;
	
	public bool scriptAcSW;
	
	public seviye5gizliodulJS()
	{
		this.alindikayit = String.Empty;
	}
	
	[NonSerialized]
	public static bool durum = true;
	
	public virtual void Start()
	{
		Debug.Log(PlayerPrefs.GetString(this.alindikayit));
		if (PlayerPrefs.GetString(this.alindikayit) == "bitti")
		{
			// The static flag is cleared before Destroy, so the OnDestroy below does not treat an
			// already-collected reward as newly earned.
			seviye5gizliodulJS.durum = false;
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else if (this.scriptAcSW)
		{
			((kulejs)this.gameObject.GetComponent(typeof(kulejs))).enabled = true;
		}
	}
	
	public  virtual void OnDestroy()
	{
		// Destruction in play while durum is true grants the reward; a scene unload does not. durum
		// is static and only resets when the class is reloaded.
		if (seviye5gizliodulJS.durum && !Application.isLoadingLevel)
		{
			Debug.Log("destroy kaykay2");
			PlayerPrefs.SetString(this.alindikayit, "alindi");
			this.gizliodulGO.SetActive(true);
			merkezbilgi.oduldurum = true;
			Debug.Log(merkezbilgi.oduldurum);
		}
	}
	
	public virtual void Main()
	{
	}

}
