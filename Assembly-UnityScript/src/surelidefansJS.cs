/*
 * A shield that follows the player's tank each frame, 0.985 units above it, and does not collide
 * with it. When sureli is set, it deactivates itself after a delay.
 */
using UnityEngine;

[System.Serializable]
public class surelidefansJS : MonoBehaviour
{
	public GameObject playertank;
	public bool sureli;
	public surelidefansJS ()
	{
		sureli = true;
	}
	public virtual void OnEnable ()
	{
		playertank = UnityEngine.GameObject.FindGameObjectWithTag("playerkonum");
		// The actual tank object is the tango of the tankjs found on the root of the object tagged
		// playerkonum.
		playertank = ((tankjs) playertank.transform.root.gameObject.GetComponent(typeof(tankjs)) ).tango.gameObject;
		Physics.IgnoreCollision(gameObject.collider, playertank.gameObject.collider);
		if (sureli)
		{
			// At timeScale 1, the shield lasts 24 seconds.
			Invoke("bitirfn", (24 * Time.timeScale));
		}
	}
	public void Update ()
	{
		transform.position = new Vector3(playertank.transform.position.x, (playertank.transform.position.y + 0.985f), playertank.transform.position.z);
	}
	public virtual void bitirfn ()
	{
		Debug.Log("AYNALAMA BİTİR.");
		gameObject.SetActive(false);
	}
	public virtual void Main ()
	{
	}
}
