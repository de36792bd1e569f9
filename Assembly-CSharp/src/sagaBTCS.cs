/*
 * A hold-to-turn-right button. While it is held, every frame sets the tracks to spin in opposite
 * directions, marks the tank as moving and rotates it about Y. The speed is the saved
 * "sectanksayihiz" times 8.2 degrees per second, so a value of 10 gives 82°/s. Releasing the left
 * mouse button anywhere, or the click, stops it.
 */
using UnityEngine;

public class sagaBTCS : MonoBehaviour {
	public GameObject playergo;
	public bool durum;
		public bool MPdurum;
	void Start () {
		adkontrolfn();
	}
	private void adkontrolfn(){
		if(GameObject.FindGameObjectWithTag("mpplayerad").name!="PlayerAd"){
			Debug.Log("kontrolson:"+GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk");
			playergo=GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk").gameObject;
		}else{
			Invoke("adkontrolfn",0.5f*Time.deltaTime);		
		}
		
		
	}
	void Update () {
		if(Input.GetMouseButtonUp(0)){
			durum=false;
			// The null check covers a release that happens before adkontrolfn has found the tank.
			if(playergo!=null)playergo.GetComponent<tankCS>().hareketsw=false;
		}
		if(durum==true){
			playergo.GetComponent<tankCS>().paletsagbilgi=1f;
			playergo.GetComponent<tankCS>().paletsolbilgi=-1f;
			playergo.GetComponent<tankCS>().hareketsw=true;
		playergo.transform.Rotate(0f,PlayerPrefs.GetFloat("sectanksayihiz")*8.2f*Time.deltaTime,0f);
		}
	}
	public void OnPress(){
		durum=true;
	}
	/// <summary>
	/// Also zeroes both track values, which the mouse-up path leaves as they are.
	/// </summary>
	public void OnClick(){
		playergo.GetComponent<tankCS>().paletsagbilgi=0;
		playergo.GetComponent<tankCS>().paletsolbilgi=0;
		durum=false;
		playergo.GetComponent<tankCS>().hareketsw=false;
	}

}
