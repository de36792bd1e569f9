/*
 * Shows a tank's health and player name. For remote tanks it finds the screen gauges by tag and
 * each physics step fills its own bar and both gauges with can over maxcan from the root's "Tank1"
 * child canCS and copies the name; for the local tank it hides its bar, label and line and
 * disables denemekaerabakcs on the parent.
 */
using UnityEngine;
using UnityEngine.UI;

public class MPplayerHealtCS : Photon.MonoBehaviour {
	public float sayi;
	public float maxsayi;
	public Image image;
	public bool durum;
	public GameObject healtcizgi;
	public Text playeryazi;
	public Image gostergesol;
	public Image gostergesag;
	public Text gostergeisim;
	
	// Use this for initialization
	void Start () {
		maxsayifn ();
		// Only remote tanks set durum, so only they run the updates below.
		if (!photonView.isMine) {
			durum = true;
			gostergeisim = GameObject.FindGameObjectWithTag("MPCanvasDusmanText").GetComponent<Text>();
			gostergesag = GameObject.FindGameObjectWithTag("MPCanvasGostergeSag").GetComponent<Image>();
			gostergesol = GameObject.FindGameObjectWithTag("MPCanvasGostergeSol").GetComponent<Image>();
		}
		else{
			playeryazi.gameObject.SetActive (false);
			healtcizgi.SetActive(false);
			image.enabled = false;
			transform.parent.gameObject.GetComponent<denemekaerabakcs>().enabled =false;
		}
	}
	
	void maxsayifn(){
		// Reads maxcan and checks again a second later, scaled by timeScale, repeating while the
		// value read is still 0.
		if (maxsayi == 0f) {
			maxsayi = gameObject.transform.root.gameObject.transform.Find("Tank1").GetComponent<canCS>().maxcan;
			Invoke ("maxsayifn", 1f * Time.timeScale);
			Debug.Log ("MAX SAYı .........................................................................................");
		}
	}
	void FixedUpdate () {
		if (durum) {
			sayi = gameObject.transform.root.gameObject.transform.Find("Tank1").GetComponent<canCS>().can;
				     // Example: can 60 of maxcan 200 gives 0.3 on the bar and both gauges.
				     float carpan = sayi/maxsayi; 
						image.fillAmount = 1 * carpan;
				gostergesol.fillAmount = 1 * carpan;
				gostergesag.fillAmount = 1 * carpan;
			playeryazi.text =  gameObject.transform.root.gameObject.transform.Find("Tank1").GetComponent<canCS>().MPplayerAd;
			gostergeisim.text = playeryazi.text;
		}
	}
}
