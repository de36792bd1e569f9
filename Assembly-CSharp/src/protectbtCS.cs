/*
 * Places a protect button from the tag choices saved in PlayerPrefs and hides it if neither
 * matches. Pressing it turns on protectsw on the local tank. Clicking it turns that off and
 * destroys the networked protect object named after the local player, if one exists.
 */
using UnityEngine;

public class protectbtCS : MonoBehaviour {
	public bool aktif;
	public GameObject tanggo;
	void OnEnable () {
		if(gameObject.tag==PlayerPrefs.GetString("ozelleikbir")){
			transform.localPosition=new Vector3(50f,145f,0);
		}else if(gameObject.tag==PlayerPrefs.GetString("ozelleikiki")){
			transform.localPosition=new Vector3(150f,40f,0f);
		}else{
			gameObject.SetActive(false);
		}
		Debug.Log(transform.position);

	}
	/// <summary>
	/// Same polling lookup as in merkezbilgiCS; OnPress and OnClick need tanggo set first.
	/// </summary>
	private void adkontrolfn(){
		if(GameObject.FindGameObjectWithTag("mpplayerad").name!="PlayerAd"){
			Debug.Log("kontrolson:"+GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk");
			tanggo=GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk").gameObject;
		}else{
			Invoke("adkontrolfn",0.5f*Time.deltaTime);		
		}
		
		
	}
	void Start () {
		adkontrolfn();
	}
	public void OnPress(){
		aktif=true;
		tanggo.GetComponent<tankCS>().protectsw=true;
	}
	public void OnClick(){
		aktif=false;
		tanggo.GetComponent<tankCS>().protectsw=false;
		// The protect object is found by its clone name with the Photon player name appended.
		GameObject protectGO=GameObject.Find("MPProtectPRE(Clone)"+PhotonNetwork.playerName);
		if(protectGO!=null){
		PhotonNetwork.Destroy(protectGO.gameObject);
		}
	}
}
