using UnityEngine;

public class canazalisiktaklisCS : MonoBehaviour {
	public Light isik0;
	public Light isiktaklit;

	void OnEnable(){
		// isik0 copies isiktaklit's intensity every 0.2 s, starting after 1 s.
		InvokeRepeating("taklitfn",1,0.2f);
	}
	// Use this for initialization
	void Start () {
	
	}
	void taklitfn(){
		isik0.intensity=isiktaklit.intensity;		
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
