/*
 * Acts as an on-screen joystick knob: press starts a drag, Update keeps the knob within radius of
 * centerPt and writes the scaled offset into the names of the JX- and JY-tagged objects, and a
 * mouse release or click recentres it. The SW-tagged object's name reads sw1 while the knob is
 * held and sw0 otherwise.
 */
using UnityEngine;

[System.Serializable]
public class denemejoyJS : MonoBehaviour {
	public bool durum = false;
	public Vector3 centerPt;
	public Vector3 pozisyon;
	public float radius;
	public GameObject cm1;
	public GameObject joyx;
	public GameObject joyy;
	public GameObject sw;
	public float carpim = 100;
	public Vector3 digermerkez;
	public GameObject ortaobje;

	public void OnEnable(){
		if(Mathf.Abs(digermerkez.x) !=0){
			centerPt = digermerkez;
		}else{
			// Without a digermerkez, the centre sits right of middle and low on screen: at
			// 1920x1080 it is about (1570.9, 324.8, 25).
			centerPt = new Vector3(Screen.width -Screen.width/5.5f, Screen.height -Screen.height/1.43f, 25);
		}
	}

	public void Start () {
		joyx = GameObject.FindGameObjectWithTag("JX");
		joyy = GameObject.FindGameObjectWithTag("JY");
		sw = GameObject.FindGameObjectWithTag("SW");

	}

	public void Update () {
		Vector3 konum = transform.position;
		konum.z =25;
		transform.position = konum;
		Debug.Log(transform.root.gameObject.transform.localScale);

		if(Input.GetMouseButtonUp(0)){
			durum=false;
			sw.name="sw0";
			transform.position=centerPt+new Vector3(0,0,0);
		}

		if(durum==true){
			// pozisyon is the clamped offset stored at the end of the previous frame; pozisyon.x
			// of 0.5 with carpim 100 gives the name "20".
			joyx.name = (pozisyon.x*carpim/2.5f).ToString();
			joyy.name = (pozisyon.y*carpim/1.6f).ToString();

			Vector3 offset = transform.position-centerPt;
			transform.position=centerPt+Vector3.ClampMagnitude(offset, radius);
			pozisyon=transform.position-centerPt;
		}


	}

	public void press(){
		durum=true;
		sw.name="sw1";
	}

	public void click(){
		durum=false;
		sw.name="sw0";
		transform.position=centerPt;
	}
}
