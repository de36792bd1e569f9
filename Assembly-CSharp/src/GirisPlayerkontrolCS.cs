/*
 * Drives the tank from the Horizontal and Vertical input axes each physics step, writing movement
 * flags and both track values into the tankCS on the same object and pushing its rigidbody. When
 * both axes return to zero after movement, speed is cut once to 0.8 and the tankCS values are
 * cleared. Otherwise, when tankCS permits movement and reports ground, the body turns, the tracks
 * take the Vertical value, and force is added along the right axis of the object tagged
 * "mpplayeryon". Turn and push rates scale with the PlayerPrefs value "sectanksayihiz".
 */
using UnityEngine;

public class GirisPlayerkontrolCS : MonoBehaviour {

	public tankCS playersc;
	public bool durumaxis;
	public bool vertsw;
	public float maxSpeed = 8f;
	public GameObject tankyon;

	// Use this for initialization
	void Start () {
		playersc = gameObject.GetComponent<tankCS>();
		tankyon = GameObject.FindGameObjectWithTag ("mpplayeryon").gameObject;
	
	}
	
	void FixedUpdate () {
		// durumaxis makes the stop branch run only once per release: input sets it and this branch
		// clears it.
		if (Input.GetAxis ("Horizontal") == 0 & Input.GetAxis ("Vertical") == 0) {
			if(durumaxis){
				// Keeps the direction but sets speed to 0.8, e.g. velocity (10,0,0) becomes
				// (0.8,0,0).
				rigidbody.velocity = rigidbody.velocity.normalized * 0.8f;
					durumaxis = false;
					playersc.hareketsw = false;
					playersc.paletsolbilgi = 0f;
					playersc.paletsagbilgi = 0f;
					
				
					
					}
			}
			else{
		
					
					
					// vertsw remembers Vertical was held, so when it drops to zero while
					// Horizontal is still held, speed is cut once to 0.95 below.
					if(Input.GetAxis ("Vertical") != 0 && !vertsw){
						vertsw = true;
					}
					if(Mathf.Abs(Input.GetAxis ("Horizontal")) + Mathf.Abs(Input.GetAxis ("Vertical")) > 0f){
					playersc.hareketsw = true;
					durumaxis = true;
					}
					
					if(gameObject.GetComponent<tankCS>().hareketengelle == false && gameObject.GetComponent<tankCS>().yeredeg){
						if(Input.GetAxis("Vertical") == 0 && vertsw){
						vertsw = false;
						rigidbody.velocity = rigidbody.velocity.normalized * 0.95f;
					}
					
					
					// The turn sign flips in reverse; with sectanksayihiz 1, Horizontal 1 and
					// deltaTime 0.02 the tank turns 0.164 degrees forward or idle and -0.164 in
					// reverse.
					if(Input.GetAxis("Vertical") == 0 || Input.GetAxis ("Vertical") > 0){
					
						playersc.paletsolbilgi = Input.GetAxis ("Vertical");
						playersc.paletsagbilgi = Input.GetAxis ("Vertical");
						transform.Rotate (0, PlayerPrefs.GetFloat("sectanksayihiz") * (8.2f * Input.GetAxis ("Horizontal")) * Time.deltaTime, 0);
					}
					else{
						transform.Rotate (0, PlayerPrefs.GetFloat("sectanksayihiz") *(-8.2f * Input.GetAxis ("Horizontal")) * Time.deltaTime, 0);
						playersc.paletsolbilgi = Input.GetAxis ("Vertical");
						playersc.paletsagbilgi = Input.GetAxis ("Vertical");	
					}
						// Vertical 1 with sectanksayihiz 2 pushes 200 units along tankyon's
						// negative right axis.
						gameObject.rigidbody.AddForce(tankyon.transform.right * (-100 * PlayerPrefs.GetFloat("sectanksayihiz") * Input.GetAxis("Vertical")));
				}
		}

	}
}
