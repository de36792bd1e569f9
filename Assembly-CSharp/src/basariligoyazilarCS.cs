/*
 * Fills the victory-screen labels from dilbilgijs on each enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class basariligoyazilarCS : MonoBehaviour {
	public Text zaferyazitxt;
	public Text yikilankuletxt;
	public Text yokedilentanktxt;
	public Text bonusodultxt;
	public Text toplampuantxt;
	public Text menutxt;
	public Text sonrakitxt;
	public bool MPSW;
	void OnEnable(){
		zaferyazitxt.text=dilbilgijs.zaferyazi;
		yikilankuletxt.text=dilbilgijs.yikilankuletxt;
		yokedilentanktxt.text=dilbilgijs.yoktankyaz;
		bonusodultxt.text=dilbilgijs.bonusodulyazi;
		toplampuantxt.text=dilbilgijs.toplampuanyazi;
		menutxt.text=dilbilgijs.menuyazi;
		sonrakitxt.text=dilbilgijs.sonrakiyazi;

		// With MPSW set, two captions written above are overwritten with the canyazi and
		// toplananpuanyazi texts.
		if(MPSW){
			yikilankuletxt.text=dilbilgijs.canyazi+":";
			yokedilentanktxt.text=dilbilgijs.toplananpuanyazi;
		}
	}
	void Update () {
	
	}
}
