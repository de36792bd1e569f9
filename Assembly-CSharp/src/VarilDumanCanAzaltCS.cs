using UnityEngine;

/// <summary>
/// Barrel gas: the trigger grows to radius 2.8, hurts tanks entering it, and removes itself over
/// the network after 2.5.
/// </summary>
public class VarilDumanCanAzaltCS : Photon.MonoBehaviour {
	public SphereCollider cls;
	public float canazaltsayi = 20f;

	// Use this for initialization
	void Start () {
		// Gravity is off so the cloud does not fall.
		gameObject.AddComponent<Rigidbody>();
		gameObject.rigidbody.useGravity = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Radius grows 0.1 per frame within 0.5..2.8.
		cls.radius += 0.1f;
		cls.radius = Mathf.Clamp (cls.radius, 0.5f, 2.8f);
	}
	void OnEnable(){
		Invoke ("objeyoketfn", 2.5f * Time.timeScale);
	}
	void objeyoketfn(){
		// Only the barrel's owner can remove it over the network; that removes every client's copy.
		if ((transform.root).gameObject.GetComponent<PhotonView>().isMine)
			PhotonNetwork.Destroy ((transform.root).gameObject);
	}
	void OnTriggerEnter(Collider temasvarilpatla){

		Debug.Log (temasvarilpatla.gameObject);
		if (temasvarilpatla.gameObject.tag == "tank") {
			// Each entry takes canazaltsayi (20 by default) once and flashes red.
			temasvarilpatla.gameObject.GetComponent<canCS>().can -= canazaltsayi;
			temasvarilpatla.collider.gameObject.GetComponent<canCS>().kirmiziaktive();
				}
		}
}
