/*
 * Saves this button's target level name under yuklenecekseviye in PlayerPrefs, then loads the
 * yukle scene.
 */
using UnityEngine;

[System.Serializable]
public class sonrakiSeviyeBtJS : MonoBehaviour
{
	public string sonrakiseviye;
	public sonrakiSeviyeBtJS ()
	{
		sonrakiseviye = string.Empty;
	}
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public virtual void sonrakifn ()
	{
		// AudioListener.volume is a static setting that persists across scene loads, so it is
		// reset to full here.
		AudioListener.volume = 1;
		PlayerPrefs.SetString("yuklenecekseviye", sonrakiseviye);
		Application.LoadLevel("yukle");
	}
	public virtual void Main ()
	{
	}
}
