using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Scrolls one track's texture from the shared static track flags; paletsoldurumtrue marks the left
/// track.
/// </summary>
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
		// Delayed so the root tankjs has started before this track registers itself.
		this.Invoke("duzenlefn", 0.3f);
	}

	public virtual void FixedUpdate()
	{
		bool flag = true;
		// Horizontal input overrides the flags each physics step: steering left sets the left
		// track backward and the right forward.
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
		// Both tracks the same way scroll the texture 0.025 per step forward or back.
		if (tankjs.paletsolbilgi > 0 && tankjs.paletsagbilgi > 0)
		{
			float num = this.mat1.mainTextureOffset.x + this.@hizsayi;
			Vector2 vector = this.mat1.mainTextureOffset;
			float num2;
			vector.x = num2 = num;
			this.mat1.mainTextureOffset = vector;
		}
		else if (tankjs.paletsolbilgi < 0 && tankjs.paletsagbilgi < 0)
		{
			float num3 = this.mat1.mainTextureOffset.x - this.@hizsayi;
			Vector2 vector2 = this.mat1.mainTextureOffset;
			float num4;
			vector2.x = num4 = num3;
			this.mat1.mainTextureOffset = vector2;
		}
		else
		{
			// When turning, each track component scrolls by its own track's flag.
			if ((this.paletsoldurumtrue == flag ? tankjs.paletsolbilgi : tankjs.paletsagbilgi) < 0)
			{
				float num5 = this.mat1.mainTextureOffset.x - this.@hizsayi;
				Vector2 vector3 = this.mat1.mainTextureOffset;
				float num6;
				vector3.x = num6 = num5;
				this.mat1.mainTextureOffset = vector3;
			}
			if ((this.paletsoldurumtrue == flag ? tankjs.paletsolbilgi : tankjs.paletsagbilgi) > 0)
			{
				float num7 = this.mat1.mainTextureOffset.x + this.@hizsayi;
				Vector2 vector4 = this.mat1.mainTextureOffset;
				float num8;
				vector4.x = num8 = num7;
				this.mat1.mainTextureOffset = vector4;
			}
		}
		// Offset wraps to 0 at plus or minus 0.975, about 39 steps, keeping it bounded; the tiled
		// texture hides the jump.
		if (this.mat1.mainTextureOffset.x >= 0.975f || this.mat1.mainTextureOffset.x <= -0.975f)
		{
			int num9 = 0;
			Vector2 vector5 = this.mat1.mainTextureOffset;
			float num10;
			vector5.x = num10 = num9;
			this.mat1.mainTextureOffset = vector5;
		}
	}

	public virtual void duzenlefn()
	{
		bool flag = true;
		Debug.Log("PALET DURUM AYARLANıYOR.......");
		if (this.paletsoldurumtrue == flag)
		{
			((tankjs)this.@transform.root.gameObject.GetComponent("tankjs")).tankpaletsol = this.@transform.gameObject;
			Debug.Log("paletsol");
		}
		else if (!this.paletsoldurumtrue)
		{
			((tankjs)this.@transform.root.gameObject.GetComponent("tankjs")).tankpaletsag = this.@transform.gameObject;
			Debug.Log("paletsag");
		}
	}

	public virtual void Main()
	{
	}
}
