using UnityEngine;

/// <summary>
/// Shows either the joystick or the key controls according to the saved choice.
/// </summary>
public class kontrolayarlaCS : MonoBehaviour {
	
	public GameObject joyGO;
	public GameObject tusGO;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnEnable(){
		aktiffn();
	}
	
	void aktiffn(){
		// Values other than 0 or 1 leave both objects in their current state.
		if(PlayerPrefs.GetFloat("kontrolkayit") == 0){
			joyGO.SetActive(true);
			tusGO.SetActive(false);
		}else if(PlayerPrefs.GetFloat("kontrolkayit") == 1){
			joyGO.SetActive(false);
			tusGO.SetActive(true);
		}
	}
}
