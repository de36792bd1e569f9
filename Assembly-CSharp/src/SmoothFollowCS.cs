using UnityEngine;

/// <summary>
/// Follow camera: sits distance behind the target and looks at it, easing yaw by rotationDamping.
/// </summary>
public class SmoothFollowCS : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public bool MPdurum;
	
	// Use this for initialization
	void Start () {
		// In multiplayer the target is the local tank's "0Minimap" child, found once the name tag
		// is renamed.
		if (MPdurum) {
						adkontrolfn ();
			
				}
		}
	void adkontrolfn(){
		Debug.Log ("  kontrol" + GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk" );
		if(GameObject.FindGameObjectWithTag("mpplayerad").name != "PlayerAd"){
			Debug.Log ("kontrolson:" + GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk" );
			target = GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk").transform.Find("0Minimap").transform;
		}
		else {
			// Retries shortly, until the name tag is renamed.
			Invoke("adkontrolfn",0.5f * Time.deltaTime);	
		}
	}
	
	void LateUpdate () {
		if (!target)
			return;
		
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		// Lerp step is damping times deltaTime, e.g. 3 × 0.02 moves 6% of the way per frame;
		// LerpAngle takes the short way across 0/360.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		

		// Always look at the target
		transform.LookAt (target);
	}
	
}
