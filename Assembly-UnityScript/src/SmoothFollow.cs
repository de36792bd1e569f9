/*
 * Makes the camera follow a target. Each LateUpdate places the camera distance units behind the
 * target along a damped copy of the target's yaw, eases the height toward target height plus
 * height, and looks at the target. With MPdurum set, Start keeps polling the "mpplayerad"-tagged
 * object until its name is no longer "PlayerAd", then follows that player's "0Minimap" child.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;

	public bool MPdurum;

	public float distance;

	public float height;

	public float heightDamping;

	public float rotationDamping;

	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}

	public virtual void Start()
	{
		if (MPdurum)
		{
			adkontrolfn();
		}
	}

	public virtual void adkontrolfn()
	{
		if (GameObject.FindGameObjectWithTag("mpplayerad").name != "PlayerAd")
		{
			Debug.Log("kontrolson:" + GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk");
			target = GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk").transform.Find("0Minimap").transform;
		}
		else
		{
			// A delay of a fraction of deltaTime fires on a following frame, so the name check
			// repeats about once per frame until it passes.
			Invoke("adkontrolfn", 0.5f * Time.deltaTime);
		}
	}

	public virtual void LateUpdate()
	{
		if (!target)
		{
			return;
		}
		float targetAngle = target.eulerAngles.y;
		float targetHeight = target.position.y + height;
		float currentAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Each frame moves rotationDamping × deltaTime of the remaining gap. With damping 3 and
		// deltaTime 0.02, that is 6% per frame. LerpAngle takes the short way across 0/360.
		currentAngle = Mathf.LerpAngle(currentAngle, targetAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, targetHeight, heightDamping * Time.deltaTime);
		Quaternion rotation = Quaternion.Euler(0f, currentAngle, 0f);
		// The position is first set to the target, then pulled back distance units against the
		// damped heading, and finally its y is replaced by the damped height.
		transform.position = target.position;
		transform.position = transform.position - rotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
