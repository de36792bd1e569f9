/*
 * A mine ability button with its remaining uses stored in PlayerPrefs. When enabled it shows the
 * count, then moves to one of two positions if its tag matches one of two saved slot values, and
 * hides itself otherwise. A click, when ready and with uses left, spends one use, sets the tank's
 * mayinsw flag and starts a cooldown that refills the image.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class minebtjs : MonoBehaviour{
	public  GameObject tanggo  ;
	public   UnityEngine.UI.Image imageui  ;
	public bool aktif = true;
	public   UnityEngine.UI.Text sayilabel  ;
	public virtual  void OnEnable() {
		sayilabel.text = ("" + PlayerPrefs.GetFloat("mayinbtbecerisayi")) ;
		if (gameObject.tag == PlayerPrefs.GetString("ozelleikbir")) {
			transform.localPosition = new Vector3(50, 145, transform.localPosition.z) ;
		} else if (gameObject.tag == PlayerPrefs.GetString("ozelleikiki")) {
			transform.localPosition = new Vector3(150, 40, transform.localPosition.z) ;
		} else {
			gameObject.SetActive(false) ;
		}
	}
	public virtual  void dolmafn() {
		imageui.fillAmount += 0.17f ;
		imageui.color = Color.grey ;
		imageui.color = new Color(imageui.color.r, imageui.color.g, imageui.color.b, 0.7f) ;
		// fillAmount is capped at 1, so six steps of 0.17 (1.02) pass the threshold. After five
		// steps it is only 0.85.
		if (imageui.fillAmount >= 0.99823f) {
			aktiffn () ;
			imageui.color = Color.white ;
			imageui.color = new Color(imageui.color.r, imageui.color.g, imageui.color.b, 1) ;
			CancelInvoke("dolmafn") ;
		}
	}
	public virtual  void aktiffn() {
		aktif = true ;
	}
	public virtual  void Update() {
	}
	public virtual  void OnClick() {
		if (aktif && !(PlayerPrefs.GetFloat("mayinbtbecerisayi") <= 0)) {
			PlayerPrefs.SetFloat("mayinbtbecerisayi", (PlayerPrefs.GetFloat("mayinbtbecerisayi") - 1)) ;
			sayilabel.text = ("" + PlayerPrefs.GetFloat("mayinbtbecerisayi")) ;
			((tankjs)tanggo.GetComponent(typeof(tankjs))).mayinsw = true ;
			aktif = false ;
			imageui.fillAmount = 0 ;
			// The first refill comes after one fifth of a scaled second, then one follows every
			// scaled second, so the button is ready again after about 5.2 scaled seconds.
			InvokeRepeating("dolmafn", (Time.timeScale / 5), Time.timeScale) ;
		}
	}
	public virtual  void Main() {
	}
}
