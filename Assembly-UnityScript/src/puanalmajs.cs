/*
 * A score pickup placed at a random offset around its set point. A tank on another layer collects
 * it once: the shared scores rise, its sound plays, and it climbs and vanishes after a second.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class puanalmajs : MonoBehaviour
{
	public bool durum;
	
	public puanalmajs()
	{
	}
	
	public virtual void Start()
	{
		Vector3 posx = this.transform.position;
		posx.x = this.transform.position.x + UnityEngine.Random.Range(-1.2f, 1.2f);
		this.transform.position = posx;
		float yeniz = this.transform.position.z + UnityEngine.Random.Range(-1.2f, 1.2f);
		Vector3 posz = this.transform.position;
		posz.z = yeniz;
		this.transform.position = posz;
	}
	
	public virtual void yerdegis()
	{
	}
	
	public virtual void bitir()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public  virtual void Update()
	{
		if (this.durum)
		{
			this.gameObject.transform.Translate(0, 0.05f, 0);
		}
	}
	
	public  virtual void OnTriggerEnter(Collider temaspuan)
	{
		if (temaspuan.gameObject.layer != this.gameObject.layer && temaspuan.gameObject.tag == "tank" && !this.durum)
		{
			tankjs.scmc += 7250;
			tankjs.scoresayi += 50;
			// 7250 is 50 × 145, so a pair that already matches keeps scmc equal to scoresayi ×
			// 145; any mismatch resets scoresayi to scmc / 145.
			if (tankjs.scmc != tankjs.scoresayi * 145)
			{
				tankjs.scoresayi = tankjs.scmc / 145;
			}
			this.audio.Play();
			this.durum = true;
			this.Invoke("bitir", 1);
		}
	}
	
	public virtual void Main()
	{
	}

}
