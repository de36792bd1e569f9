/*
 * Fills the failure-screen labels on enable, using the MP info text when MPSW is set and the
 * ordinary one otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class basarisizgoyazilarCS : MonoBehaviour {
	public Text basarisizyazi;
	public Text basarisizbilgiyazi;
	public Text toplampuantxt;
	public Text menuyazi;
	public bool MPSW;
	
	void OnEnable(){
		basarisizyazi.text=dilbilgijs.basarisizyazi;
		if(!MPSW){
			basarisizbilgiyazi.text=dilbilgijs.basarisizbilgiyazi;
		}else{
			basarisizbilgiyazi.text=dilbilgijs.MPbasarisizbilgiyazi;
		}
		toplampuantxt.text=dilbilgijs.toplampuanyazi;
		menuyazi.text=dilbilgijs.menuyazi;
	}

	void Update () {
	
	}
}
