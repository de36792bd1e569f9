using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Engine sound: restarts at pitch 0.4, ramps up, and unless the object is named "devam", winds
/// down and stops.
/// </summary>
[Serializable]
public class sesayarlaJS : MonoBehaviour
{
	public sesayarlaJS() : base()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		if (!this.transform.root.gameObject.audio.isPlaying)
		{
			this.transform.root.gameObject.audio.pitch = 0.4f;
			this.transform.root.gameObject.audio.Play();
		}
		this.transform.root.gameObject.audio.pitch = this.transform.root.gameObject.audio.pitch + 0.0015f;
		// The clamp lifts pitch straight to at least 0.8, so the 0.0015 ramp acts only between 0.8
		// and 1; a pitch under 0.4, which durfn sets to stop the sound, is left for its next check.
		this.transform.root.gameObject.audio.pitch = Mathf.Clamp(this.transform.root.gameObject.audio.pitch, this.transform.root.gameObject.audio.pitch < 0.4f ? 0f : 0.8f, 1f);
		if (this.name != "devam")
		{
			// Queued every physics step, so durfn calls pile up while active.
			this.Invoke("durfn", 0.02f * Time.timeScale);
		}
	}

	public virtual void durfn()
	{
		if (this.transform.root.gameObject.audio.pitch <= 0.4f)
		{
			Debug.Log("pitch:" + this.transform.root.gameObject.audio.pitch);
			this.gameObject.SetActive(false);
			this.transform.root.gameObject.audio.Stop();
			this.CancelInvoke("durfn");
		}
		else
		{
			// Drops pitch below 0.4 so the next call, 0.02 seconds later, stops the sound and
			// disables this object.
			this.transform.root.gameObject.audio.pitch = 0.39f;
			this.Invoke("durfn", 0.02f * Time.timeScale);
		}
	}

	public virtual void Main()
	{
	}
}
