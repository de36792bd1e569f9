/*
 * Scrolls one tank track's texture to match movement. It reads the static left and right flags on
 * tankjs, which horizontal input also sets here, and moves the material's X offset by hizsayi each
 * physics step. A delayed call also registers this object on the root tankjs as its left or right
 * track, depending on paletsoldurumtrue.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TankPaletBelirleJS : MonoBehaviour
{
	public bool paletsoldurumtrue;

	public Material mat1;

	private float hizsayi;

	public TankPaletBelirleJS() : base()
	{
		this.hizsayi = 0.025f;
	}

	public virtual void OnEnable()
	{
		// Runs after 0.3 s rather than at once, so the root's tankjs has time to exist before it
		// is looked up.
		this.Invoke("duzenlefn", 0.3f);
	}

	public virtual void FixedUpdate()
	{
		// Steering sets the flags to opposite signs. With zero input, the flags keep whatever
		// other code last set.
		if (Input.GetAxis("Horizontal") < 0)
		{
			tankjs.paletsolbilgi = -1;
			tankjs.paletsagbilgi = 1;
		}
		else if (Input.GetAxis("Horizontal") > 0)
		{
			tankjs.paletsolbilgi = 1;
			tankjs.paletsagbilgi = -1;
		}
		// Both tracks forward scroll +0.025 per step and both backward scroll -0.025, so every
		// track component moves the same way.
		if (tankjs.paletsolbilgi > 0 && tankjs.paletsagbilgi > 0)
		{
			Vector2 offset = this.mat1.mainTextureOffset;
			offset.x = this.mat1.mainTextureOffset.x + this.hizsayi;
			this.mat1.mainTextureOffset = offset;
		}
		else if (tankjs.paletsolbilgi < 0 && tankjs.paletsagbilgi < 0)
		{
			Vector2 offset = this.mat1.mainTextureOffset;
			offset.x = this.mat1.mainTextureOffset.x - this.hizsayi;
			this.mat1.mainTextureOffset = offset;
		}
		else
		{
			// When turning, each track component scrolls by its own track's flag.
			if ((this.paletsoldurumtrue ? tankjs.paletsolbilgi : tankjs.paletsagbilgi) < 0)
			{
				Vector2 offset = this.mat1.mainTextureOffset;
				offset.x = this.mat1.mainTextureOffset.x - this.hizsayi;
				this.mat1.mainTextureOffset = offset;
			}
			if ((this.paletsoldurumtrue ? tankjs.paletsolbilgi : tankjs.paletsagbilgi) > 0)
			{
				Vector2 offset = this.mat1.mainTextureOffset;
				offset.x = this.mat1.mainTextureOffset.x + this.hizsayi;
				this.mat1.mainTextureOffset = offset;
			}
		}
		// Wraps the offset back to 0 near a full texture repeat. For example, 0.95 + 0.025 = 0.975
		// resets to 0.
		if (this.mat1.mainTextureOffset.x >= 0.975f || this.mat1.mainTextureOffset.x <= -0.975f)
		{
			Vector2 offset = this.mat1.mainTextureOffset;
			offset.x = 0;
			this.mat1.mainTextureOffset = offset;
		}
	}

	public virtual void duzenlefn()
	{
		Debug.Log("PALET DURUM AYARLANıYOR.......");
		if (this.paletsoldurumtrue)
		{
			((tankjs)this.transform.root.gameObject.GetComponent("tankjs")).tankpaletsol = this.transform.gameObject;
			Debug.Log("paletsol");
		}
		else if (!this.paletsoldurumtrue)
		{
			((tankjs)this.transform.root.gameObject.GetComponent("tankjs")).tankpaletsag = this.transform.gameObject;
			Debug.Log("paletsag");
		}
	}

	public virtual void Main()
	{
	}
}
