using UnityEngine;

public class denemeCS : MonoBehaviour {
	public GameObject selectUI;
	// Use this for initialization
	void Start () {
	
	}

	public void Display(Vector3 pos)
	{
		selectUI.SetActive (true);
		
		// Casting to Vector2 drops the screen depth before converting.
		var uipos = (Vector2)Camera.main.WorldToScreenPoint (pos);
		selectUI.transform.position = camera.ScreenToWorldPoint (uipos);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
