using UnityEngine;

public class ayarlargeribtCS : MonoBehaviour {
	public GameObject anamenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the main menu and hides this button's parent panel.
	/// </summary>
	public void ayarlargeri(){
		anamenu.SetActive(true);
		transform.parent.gameObject.SetActive(false);
	}
}
