/*
 * A floating score text. Its numeric TextMesh text is added to tankjs.scoresayi once at start,
 * then it spins and climbs each frame until it is destroyed after 10 seconds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class scoreeyaziJS : MonoBehaviour
{
	public float donsayi;
	
	public float gitsayi;
	
	public float puansayi;
	
	public TextMesh textmesh;
	
	public scoreeyaziJS()
	{
		this.donsayi = 10;
		this.gitsayi = 10;
	}
	
	public virtual void Start()
	{
		this.textmesh = (TextMesh)this.GetComponent(typeof(TextMesh));
		// Non-numeric text makes float.Parse throw, so neither the timer nor the score add runs.
		this.puansayi = float.Parse(this.textmesh.text);
		this.Invoke("bitir", 10);
		tankjs.scoresayi += this.puansayi;
	}
	
	public virtual void bitir()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public  virtual void Update()
	{
		this.transform.Rotate(0, this.donsayi, 0);
		this.transform.Translate(0, this.gitsayi, 0);
	}
	
	public virtual void Main()
	{
	}

}
