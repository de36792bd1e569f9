/*
 * A tower projectile. On start it shows a colour hologram chosen by renkd, faces target, ignores
 * collisions with nocollision, finds the canjs under kaynakGO and schedules its own destruction
 * after 3 s. Each physics step pushes it forward. On contact with something on another layer it
 * sharply raises its drag, damages whatever it hit by atesguc and then fades out and is destroyed.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class kuleatesjs : MonoBehaviour
{
	public GameObject target;

	public GameObject nocollision;

	public GameObject kirmiziholoGO;

	public GameObject yesilholoGO;

	public GameObject maviholoGO;

	public GameObject patlamaobje;

	public Atesdurum state = Atesdurum.Kirmizi;

	public int renkd;

	public bool aktif = true;

	public GameObject kaynakGO;

	public float atesguc;

	public canjs kaynakcanjs;

	public virtual IEnumerator bitir()
	{
		yield return new WaitForSeconds(3f);
		Object.Destroy(gameObject);
	}

	public virtual void OnEnable()
	{
	}

	public virtual void Start()
	{
		StartCoroutine(bitir());
		// renkd values 0, 1 and 2 select red, green and blue. Any other value keeps the Kirmizi
		// state with no hologram shown.
		if (renkd == 0)
		{
			state = Atesdurum.Kirmizi;
			kirmiziholoGO.SetActive(true);
		}
		else if (renkd == 1)
		{
			state = Atesdurum.Yesil;
			yesilholoGO.SetActive(true);
		}
		else if (renkd == 2)
		{
			state = Atesdurum.Mavi;
			maviholoGO.SetActive(true);
		}
		// target, nocollision with its collider, and kaynakGO must all be assigned before Start
		// runs, because each is used directly.
		transform.LookAt(target.transform);
		Physics.IgnoreCollision(gameObject.collider, nocollision.gameObject.collider, true);
		kaynakcanjs = (canjs)kaynakGO.GetComponentInChildren(typeof(canjs));
	}

	public virtual void FixedUpdate()
	{
		// The force is constant every step, so the projectile keeps speeding up until contact
		// raises its drag to 100.
		rigidbody.AddForce(transform.forward * 5f);
	}

	public virtual IEnumerator OnCollisionEnter(Collision temas)
	{
		// aktif is cleared only on a layer 8 or 9 hit, so other contacts can run this block again.
		if (temas.gameObject.layer != gameObject.layer && aktif)
		{
			Debug.Log("KULE ATEŞ Dokun:" + temas.collider.gameObject);
			rigidbody.drag = 100f;
			// Contact with an object named protectaynala damages the canjs found under kaynakGO
			// instead of the object touched.
			if (temas.gameObject.name == "protectaynala")
			{
				kaynakcanjs.can -= atesguc;
				kaynakcanjs.kirmiziaktive();
				Debug.Log("AYNALA............");
			}
			// A contact on layer 8 or 9 damages the touched collider's canjs and shows the
			// explosion, and the object is destroyed one second later.
			if (temas.gameObject.layer == 8 || temas.gameObject.layer == 9)
			{
				((canjs)temas.collider.gameObject.GetComponent(typeof(canjs))).can -= atesguc;
				((canjs)temas.collider.gameObject.GetComponent(typeof(canjs))).kirmiziaktive();
				patlamaobje.SetActive(true);
				aktif = false;
				yield return new WaitForSeconds(1f);
				Object.Destroy(gameObject);
				Debug.Log(temas.collider.gameObject);
			}
			// Sets the material alpha to 0, then destroys the projectile after 2 s unless the 3 s
			// timer started in Start does so first.
			Color color = gameObject.renderer.material.color;
			color.a = 0;
			gameObject.renderer.material.color = color;
			yield return new WaitForSeconds(2f);
			Object.Destroy(gameObject);
		}
	}
}
