/*
 * Rocket button backed by the PlayerPrefs count "roketbtbecerisayi", shown in a label every frame.
 * A click with a positive count while aktif spends one, sets bomb and blocks clicks for 0.4
 * seconds. Holding for three seconds without a click or exit shows an icon and sets bessaniyekat
 * on the local tank.
 */
using UnityEngine;
using UnityEngine.UI;

public class bombbuttonCS : MonoBehaviour {
	public bool bomb;
	public bool aktif = true;
	public bool bessaniyebas;
	public GameObject birbucukkatsimge;
	public Text sayilabel;

	void Start () {
		
	}
	void guncellefn(){
		sayilabel.text = PlayerPrefs.GetFloat ("roketbtbecerisayi").ToString ();
	}
	public void pointerexit(){
		bessaniyebas = false;
		birbucukkatsimge.SetActive (false);
		CancelInvoke ("bessnfn");
	}
	void Update () {
		sayilabel.text = PlayerPrefs.GetFloat ("roketbtbecerisayi").ToString ();
	}
	public void aktiffn(){
		aktif = true;
	}
	public void OnPress(){
		bessaniyebas = false;
		// Both delays are multiplied by Time.timeScale.
		Invoke ("bessnfn", 3f * Time.timeScale);
	
	}
	public void OnClick() {
		// A click cancels the pending hold, so a press released before three seconds never reaches
		// bessnfn.
		CancelInvoke ("bessnfn");
		// Example: count 3 becomes 2, and another click within 0.4 seconds is ignored because
		// aktif stays false until aktiffn runs.
		if (aktif == true && PlayerPrefs.GetFloat("roketbtbecerisayi") > 0f) {
						PlayerPrefs.SetFloat ("roketbtbecerisayi", PlayerPrefs.GetFloat ("roketbtbecerisayi") - 1f);
						sayilabel.text = PlayerPrefs.GetFloat ("roketbtbecerisayi").ToString ();
						bomb = true;
						aktif = false;
						Invoke ("aktiffn", 0.4f * Time.timeScale);
			Debug.Log("fefffefefee");
				}
		}
	public void bessnfn(){
			Debug.Log("bessennenenene");
		bessaniyebas = true;
		birbucukkatsimge.SetActive (true);
		// Sets bessaniyekat to 1.5 on the tank named after the object tagged "mpplayerad".
		GameObject.Find (GameObject.FindGameObjectWithTag ("mpplayerad").name + "tnk").GetComponent<tankCS>().bessaniyekat = 1.5f;
	}
}
