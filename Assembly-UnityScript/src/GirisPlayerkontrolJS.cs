/*
 * Steers the player tank each physics step from the Horizontal and Vertical axes, pushing its
 * rigidbody along the mpplayeryon object's negative right axis and mirroring input into tankjs's
 * static track values, with turn and push scaled by the sectanksayihiz preference.
 */
using System;
using UnityEngine;
[Serializable]
public class GirisPlayerkontrolJS : MonoBehaviour
{
	public float maxSpeed;
	public tankjs playersc;
	public bool durumaxis;
	public bool vertsw;
	public GameObject tankyon;
	public GirisPlayerkontrolJS()
	{
		maxSpeed = 8f;
	}

	public void Start()
	{
		playersc = (tankjs)gameObject.GetComponent(typeof(tankjs));
		tankyon = GameObject.FindGameObjectWithTag("mpplayeryon").gameObject;
	}

	public void FixedUpdate()
	{
		if (Input.GetAxis("Vertical") != 0 && !vertsw)
		{
			vertsw = true;
		}
		// Either axis off zero counts as input.
		if (!(Mathf.Abs(Input.GetAxis("Horizontal")) + Mathf.Abs(Input.GetAxis("Vertical")) <= 0f))
		{
			tankjs.hareketsw = true;
			durumaxis = true;
		}
		// Above maxSpeed the step ends here, so turning, pushing and the release reset below are
		// all skipped.
		if (!(this.rigidbody.velocity.magnitude <= maxSpeed))
		{
			return;
		}
		if (tankjs.hareketengelle || !durumaxis || !tankjs.yeredeg)
		{
			return;
		}
		if (Input.GetAxis("Vertical") == 0f && vertsw)
		{
			vertsw = false;
			this.rigidbody.velocity = this.rigidbody.velocity.normalized * 0.95f;
		}
		// Reverse input takes the else branch, flipping the turn sign; with sectanksayihiz 5 and
		// Horizontal 1 the tank turns 41 degrees per second.
		if (Input.GetAxis("Vertical") == 0f || !(Input.GetAxis("Vertical") <= 0f))
		{
			tankjs.paletsolbilgi = Input.GetAxis("Vertical");
			tankjs.paletsagbilgi = Input.GetAxis("Vertical");
			transform.Rotate(0f, PlayerPrefs.GetFloat("sectanksayihiz") * (8.2f * Input.GetAxis("Horizontal")) * Time.deltaTime, 0f);
		}
		else
		{
			transform.Rotate(0f, PlayerPrefs.GetFloat("sectanksayihiz") * (-8.2f * Input.GetAxis("Horizontal")) * Time.deltaTime, 0f);
			tankjs.paletsolbilgi = Input.GetAxis("Vertical");
			tankjs.paletsagbilgi = Input.GetAxis("Vertical");
		}
		this.gameObject.rigidbody.AddForce(tankyon.transform.right * (-100 * PlayerPrefs.GetFloat("sectanksayihiz") * Input.GetAxis("Vertical")));
		if (Input.GetAxis("Horizontal") == 0f && Input.GetAxis("Vertical") == 0f && durumaxis)
		{
			// Sets the speed to 0.8 rather than scaling it, then clears the flags.
			this.rigidbody.velocity = this.rigidbody.velocity.normalized * 0.8f;
			durumaxis = false;
			tankjs.hareketsw = false;
			tankjs.paletsolbilgi = 0f;
			tankjs.paletsagbilgi = 0f;
		}
	}

	public void Main()
	{
	}
}
