/*
 * Drives a UI health bar: change turns healval over maxheal into the image fill fraction and tints
 * it red below 80.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TESTHEAL : MonoBehaviour
{
	public float maxheal;

	public float healval;

	public Image healtbar;

	public float fillval;

	public float maxbolheal;

	public float healyuzde;

	public TESTHEAL() : base()
	{
		this.maxheal = 250f;
		this.healval = 10f;
	}

	public virtual void Start()
	{
	}

	public virtual void change()
	{
		// With the defaults, 10 / 250 gives 0.04, so the bar is 4% full and red.
		this.healyuzde = this.healval / this.maxheal;
		// The inverse ratio, 250 / 10 = 25 with the defaults.
		this.maxbolheal = this.maxheal / this.healval;
		this.fillval = 1 * this.healyuzde;
		this.healtbar.fillAmount = this.fillval;
		// The threshold is an absolute value, not a fraction of maxheal.
		if (this.healval < 80)
		{
			this.healtbar.color = Color.red;
		}
		else
		{
			this.healtbar.color = Color.white;
		}
	}

	public virtual void Main()
	{
	}
}
