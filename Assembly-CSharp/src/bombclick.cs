using UnityEngine;

public class bombclick : MonoBehaviour {
	public GameObject bomb;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Each press activates bomb, and nothing here deactivates it.
	/// </summary>
	void OnPress () {
		bomb.SetActive(true);
		Debug.Log("bomba");
	}
}
