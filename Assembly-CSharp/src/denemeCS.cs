using UnityEngine;

public class denemeCS : MonoBehaviour {
	public GameObject selectUI;
	// Use this for initialization
	void Start () {
	
	}

	public void Display(Vector3 pos)
	{
		selectUI.SetActive (true);
		
		// The screen point keeps its depth, which converting back to a world point needs.
		var uipos = Camera.main.WorldToScreenPoint (pos);
		selectUI.transform.position = camera.ScreenToWorldPoint (uipos);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
