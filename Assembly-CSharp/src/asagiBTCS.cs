/*
 * On-screen button that drives the local tank while switched on. It waits until the object tagged
 * "mpplayerad" is renamed, finds that name plus "tnk", and each physics step while durum is set
 * writes 1 to both track values and, if tankCS allows movement and reports ground, pushes along
 * the tank's local right axis. OnPress toggles durum; OnClick always stops.
 */
using UnityEngine;

public class asagiBTCS : MonoBehaviour {
	public GameObject playergo;
	public bool durum;
	public bool MPdurum;
	// Use this for initialization
	void Start () {
		adkontrolfn ();
	}
	void adkontrolfn(){
		if (GameObject.FindGameObjectWithTag ("mpplayerad").name != "PlayerAd") {
			Debug.Log ("kontrolson:" + GameObject.FindGameObjectWithTag ("mpplayerad").name + "tnk");
			playergo = GameObject.Find (GameObject.FindGameObjectWithTag ("mpplayerad").name + "tnk").gameObject;
				} else {
			Invoke ("adkontrolfn", 0.5f * Time.deltaTime);	
		}
			}
	
	void FixedUpdate () {
		if(!durum){
		}
		else{
			playergo.GetComponent<tankCS>().paletsagbilgi = 1f;
			playergo.GetComponent<tankCS>().paletsolbilgi = 1f;
		if(playergo.GetComponent<tankCS>().hareketengelle == false && playergo.GetComponent<tankCS>().yeredeg == true && durum){
			playergo.GetComponent<tankCS>().hareketsw = true;
		// Force is 55 times sectanksayihiz, so a value of 2 gives 110 each step.
		playergo.gameObject.rigidbody.AddRelativeForce(Vector3.right * (55* PlayerPrefs.GetFloat("sectanksayihiz")));
				Debug.Log ("asagi>>>>>>>");
			
		}
		}
	}
	/// <summary>
	/// A second press switches off, calling hareketdurdur and clearing hareketsw.
	/// </summary>
	public void OnPress(){
		if (!durum) {
						durum = true;
						Debug.Log ("sagi>>true");
		}
		else if (durum) {
			Debug.Log ("asagi>>false");
			playergo.GetComponent<tankCS> ().hareketdurdur ();
			durum = false;
			playergo.GetComponent<tankCS>().hareketsw = false;
				}

	}
	/// <summary>
	/// Unlike OnPress, also zeroes both track values, since FixedUpdate stops writing them once
	/// durum is false.
	/// </summary>
	public void OnClick(){
		
		Debug.Log ("asagi>>>>>>>iptal");
		durum = false;
		playergo.GetComponent<tankCS> ().hareketdurdur ();
		playergo.GetComponent<tankCS>().paletsagbilgi = 0f;
		playergo.GetComponent<tankCS>().paletsolbilgi = 0f;
		playergo.GetComponent<tankCS>().hareketsw = false;
			
	}
}
