/*
 * Turns a turret toward an enemy tank that stays inside its trigger, and fires rockets from two
 * launch points in turn. OnTriggerEnter picks the target, and OnTriggerStay turns the pivot
 * objects and starts the ates coroutine whenever atesdurum is true. ates clears atesdurum while it
 * runs, so only one volley is in progress at a time. A rocket is fired only while the canjs on
 * donenbolum has can above zero.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RoketAtarJS : MonoBehaviour
{
	public GameObject target;

	public GameObject donenbolum;

	public GameObject donenbolumrotation;

	public Transform atis1;

	public Transform atis2;

	public string atisbilgi;

	public bool atesdurum;

	public Rigidbody rocketPrefab;

	public float vurmasayi;

	public Transform atesetTransform;

	public RoketAtarJS()
	{
		atisbilgi = "atis1";
		atesdurum = true;
		vurmasayi = 20f;
	}

	public virtual void Start()
	{
	}

	public virtual IEnumerator ates()
	{
		Vector3 eulerAngles;
		Vector3 eulerAngles2;
		// Launch-point yaw depends on range: one pair of angles under 10 units and another over
		// 10. At exactly 10 neither branch runs, so the previous angles stay.
		if (Vector3.Distance(transform.position, target.transform.position) < 10f)
		{
			eulerAngles = atis1.gameObject.transform.localEulerAngles;
			eulerAngles.y = 287.3589f;
			atis1.gameObject.transform.localEulerAngles = eulerAngles;
			eulerAngles2 = atis2.gameObject.transform.localEulerAngles;
			eulerAngles2.y = 256.641f;
			atis2.gameObject.transform.localEulerAngles = eulerAngles2;
		}
		else if (Vector3.Distance(transform.position, target.transform.position) > 10f)
		{
			eulerAngles = atis1.gameObject.transform.localEulerAngles;
			eulerAngles.y = 276.0026f;
			atis1.gameObject.transform.localEulerAngles = eulerAngles;
			eulerAngles2 = atis2.gameObject.transform.localEulerAngles;
			eulerAngles2.y = 263.8125f;
			atis2.gameObject.transform.localEulerAngles = eulerAngles2;
		}
		if (((canjs)donenbolum.GetComponent(typeof(canjs))).can > 0f)
		{
			// atisbilgi toggles, so shots go atis1, atis2, atis1 and so on. If it holds any other
			// value, atesetTransform keeps its last value.
			if (atisbilgi == "atis1")
			{
				atesetTransform = atis1;
				atisbilgi = "atis2";
			}
			else if (atisbilgi == "atis2")
			{
				atesetTransform = atis2;
				atisbilgi = "atis1";
			}
			// Cleared before the first wait because OnTriggerStay runs every physics step and
			// would otherwise start overlapping coroutines. It is set back to true at the end,
			// after 0.3 + 1.5 = 1.8 scaled-by-timeScale seconds.
			atesdurum = false;
			// WaitForSeconds counts scaled time, so multiplying by timeScale keeps the delay near
			// 0.3 real seconds. At timeScale 0.5 it waits 0.15 scaled seconds, which is 0.3 real
			// seconds.
			yield return new WaitForSeconds(0.3f * Time.timeScale);
			Rigidbody rocketInstance = (Rigidbody)UnityEngine.Object.Instantiate(rocketPrefab, atesetTransform.position, atesetTransform.rotation);
			// Stops the new rocket, spawned at a launch point on the turret, from colliding with
			// donenbolum.
			Physics.IgnoreCollision(donenbolum.gameObject.collider, rocketInstance.gameObject.collider);
			rocketInstance.gameObject.layer = gameObject.layer;
			rocketInstance.AddForce(atesetTransform.forward * 400f);
			// roketguc is accessed through the type, so this sets one shared value for every
			// rocketjs instead of a per-rocket value.
			rocketjs.roketguc = vurmasayi;
			((rocketjs)rocketInstance.GetComponent(typeof(rocketjs))).kaynakGO = gameObject;
			yield return new WaitForSeconds(1.5f * Time.timeScale);
			atesdurum = true;
		}
	}

	public virtual void OnTriggerEnter(Collider temasroketatar0)
	{
		// The target becomes the "0Minimap" child of the tank collider's parent, so the entering
		// collider needs a parent that has such a child.
		if (temasroketatar0.gameObject.layer != gameObject.layer && temasroketatar0.gameObject.tag == "tank")
		{
			target = temasroketatar0.gameObject.transform.parent.transform.Find("0Minimap").gameObject;
		}
	}

	public virtual void OnTriggerStay(Collider temasroketatar)
	{
		if (temasroketatar.gameObject.layer != gameObject.layer && temasroketatar.gameObject.tag == "tank")
		{
			Debug.Log(temasroketatar.collider.gameObject);
			// Among enemy tanks, only those on layers 8 and 9 are aimed at and fired on.
			if (temasroketatar.gameObject.layer == 8 || temasroketatar.gameObject.layer == 9)
			{
				// Slerp with a factor of deltaTime × 2 turns the helper part of the remaining way
				// on each call, so the aim converges over several steps.
				donenbolumrotation.transform.rotation = Quaternion.Slerp(donenbolumrotation.transform.rotation, Quaternion.LookRotation(target.transform.position - donenbolumrotation.transform.position), Time.deltaTime * 2f);
				Vector3 eulerAngles = donenbolum.transform.eulerAngles;
				// Only the helper's yaw is copied, offset by 90 degrees, so donenbolum turns about
				// the vertical axis only.
				eulerAngles.y = donenbolumrotation.transform.eulerAngles.y + 90f;
				donenbolum.transform.eulerAngles = eulerAngles;
				if (atesdurum)
				{
					StartCoroutine(ates());
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
