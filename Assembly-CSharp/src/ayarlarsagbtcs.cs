using UnityEngine;

public class ayarlarsagbtcs : MonoBehaviour {
	public GameObject menu2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows menu2 and hides this button's parent panel.
	/// </summary>
	void OnClick(){
		menu2.SetActive(true);
		transform.parent.gameObject.SetActive(false);
	}
}
