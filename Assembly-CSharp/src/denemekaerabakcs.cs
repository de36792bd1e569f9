using UnityEngine;

public class denemekaerabakcs : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the main camera's rotation every frame so this object stays aligned with it.
		transform.eulerAngles =new Vector3 (Camera.main.transform.eulerAngles.x,Camera.main.transform.eulerAngles.y,Camera.main.transform.eulerAngles.z);
	}
}
