/*
 * A tower that adds itself to merkezbilgi's static counters on start and becomes stronger when the
 * current level is saved as finished. Each physics step it takes a new target, either handed over
 * by its targetjs component or set in OnTriggerStay, and fires a projectile at most every 2
 * seconds while the target is within 8.2 units. When the health in kulemain's canjs drops below 1,
 * it updates the counters and saved stats, plays its destruction animation, spawns score objects
 * and may start the game-over sequence.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kulejs : MonoBehaviour{
	public float puanver;
	public bool durum = true;
	public  GameObject target  ;
	public  GameObject mergezGO  ;
	public  TextMesh uikulesayi  ;
	public  Rigidbody atesprofab  ;
	public  Transform barrelEnd  ;
	public  float atessayi = 60;
	public bool atesdurum = true;
	public  GameObject kulemain  ;
	private  int renkd  ;
	public  Atesdurumkule state = Atesdurumkule.Kirmizi;
	public  Transform puangopre  ;
	public float toplampuango  ;
	public  int olusanpuango  ;
	public virtual  void dusmansayiarttir() {
		merkezbilgi.toplamdusman ++ ;
	}
	public virtual  void Start() {
		// merkezbilgi.oyunfinishfn writes "bitirildi" under the level name after a win, so a
		// replayed level gets 1.5 times the fire power (60 becomes 90) and double the health.
		if (PlayerPrefs.GetString(((merkezbilgi)GameObject.FindGameObjectWithTag("merkezgo").GetComponent(typeof(merkezbilgi))).oyunisim) == "bitirildi") {
			atessayi *= 1.5f ;
			((canjs)kulemain.GetComponent(typeof(canjs))).can = ((canjs)kulemain.GetComponent(typeof(canjs))).can * 2 ;
		}
		// The number of score objects this tower drops. Example: puanver 250 gives 5.
		toplampuango = puanver / 50 ;
		Debug.Log(toplampuango) ;
		merkezbilgi.kulesayi ++ ;
		Debug.Log(("TOPLAM KULE:" + merkezbilgi.kulesayi)) ;
		// The enemy count is raised after a short delay, so it is not lost if merkezbilgi.Start,
		// which sets toplamdusman to 0, runs after this Start.
		Invoke("dusmansayiarttir", (0.05f * Time.timeScale)) ;
		((merkezbilgi)mergezGO.GetComponent(typeof(merkezbilgi))).kulesayigunc () ;
		// renkd is passed to each projectile in ates: Kirmizi gives 0, Yesil 1 and Mavi 2.
		switch (state) {
			case Atesdurumkule.Kirmizi:
				renkd = 0 ;
				break;
			case Atesdurumkule.Yesil:
				renkd = 1 ;
				break;
			case Atesdurumkule.Mavi:
				renkd = 2 ;
				break;
		}
	}
	/// <summary>
	/// The collider is made a trigger first so nothing collides with the falling tower; the object
	/// is destroyed 3.6 scaled seconds later.
	/// </summary>
	public virtual  IEnumerator yokolma() {
		kulemain.collider.isTrigger = true ;
		animation.Play() ;
		yield return new WaitForSeconds(3.6f);
		Object.Destroy(gameObject) ;
	}
	public virtual  void ates() {
		Rigidbody atesjs = Instantiate(atesprofab, barrelEnd.position, barrelEnd.rotation) as Rigidbody ;
		// The projectile is set to ignore the tower's own collider so it does not hit the tower at
		// the barrel.
		Physics.IgnoreCollision(kulemain.gameObject.collider, atesjs.gameObject.collider) ;
		((kuleatesjs)atesjs.gameObject.GetComponent(typeof(kuleatesjs))).target = target.gameObject ;
		((kuleatesjs)atesjs.gameObject.GetComponent(typeof(kuleatesjs))).atesguc = atessayi ;
		((kuleatesjs)atesjs.gameObject.GetComponent(typeof(kuleatesjs))).nocollision = kulemain.gameObject ;
		((kuleatesjs)atesjs.gameObject.GetComponent(typeof(kuleatesjs))).renkd = renkd ;
		((kuleatesjs)atesjs.gameObject.GetComponent(typeof(kuleatesjs))).kaynakGO = gameObject ;
	}
	public virtual  void atessifir() {
		atesdurum = true ;
	}
	public virtual  void FixedUpdate() {
		// targetjs works as a one-slot handoff: a waiting target is taken, and the slot is cleared
		// so the same target is not taken again on the next step.
		if (((targetjs)gameObject.GetComponent(typeof(targetjs))).targetGO != null) {
			target = ((targetjs)gameObject.GetComponent(typeof(targetjs))).targetGO.gameObject ;
			Debug.Log(("KULE TARGET::" + ((targetjs)gameObject.GetComponent(typeof(targetjs))).targetGO.gameObject)) ;
			((targetjs)gameObject.GetComponent(typeof(targetjs))).targetGO = null ;
		}
		// Once destroyed, the tower sinks 0.05 units per physics step while yokolma runs.
		if (durum == false) {
			transform.position = new Vector3(transform.position.x, (transform.position.y - 0.05f), transform.position.z) ;
		}
		// atesdurum is the cooldown flag. It is cleared on firing and set again by atessifir 2
		// scaled seconds later.
		if (durum && (target != null) && atesdurum) {
			atesdurum = false ;
			Invoke("atessifir", 2) ;
			ates () ;
		}
		// This runs only once, because durum is cleared before anything else, even though health
		// stays below 1.
		if (!(((canjs)kulemain.GetComponent(typeof(canjs))).can >= 1) && durum) {
			durum = false ;
			merkezbilgi.yokedilenkule ++ ;
			merkezbilgi.kulesayi -- ;
			((merkezbilgi)mergezGO.GetComponent(typeof(merkezbilgi))).kulesayigunc () ;
			PlayerPrefs.SetFloat("istyikilankule", (PlayerPrefs.GetFloat("istyikilankule") + 1)) ;
			StartCoroutine(yokolma()) ;
			bitirme () ;
			((merkezbilgi)GameObject.FindGameObjectWithTag("merkezgo").GetComponent(typeof(merkezbilgi))).yokedilendusman = (((merkezbilgi)GameObject.FindGameObjectWithTag("merkezgo").GetComponent(typeof(merkezbilgi))).yokedilendusman + 1) ;
			// The end check compares the static total registered through dusmansayiarttir with
			// this merkezbilgi's kill count.
			if (merkezbilgi.toplamdusman == ((merkezbilgi)GameObject.FindGameObjectWithTag("merkezgo").GetComponent(typeof(merkezbilgi))).yokedilendusman) {
				((merkezbilgi)GameObject.FindGameObjectWithTag("merkezgo").GetComponent(typeof(merkezbilgi))).oyunbitirtetiklefn () ;
			}
		}
		// A target farther than 8.2 units is dropped; it can be set again in OnTriggerStay.
		if (target != null && !(Vector3.Distance(transform.position, target.transform.position) <= 8.2f)) {
			target = null  ;
		}
	}
	public virtual  void OnTriggerStay(Collider temaskule) {
		if ((temaskule.gameObject.layer != gameObject.layer) && (temaskule.gameObject.tag == "tank")) {
			Debug.Log(temaskule.collider.gameObject) ;
			// Only tank-tagged objects on layer 8 or 9 that are on a different layer than the
			// tower are targeted. The aim point is the "0Minimap" child of the collider's parent.
			if ((temaskule.gameObject.layer == 8) || (temaskule.gameObject.layer == 9)) {
				target = temaskule.gameObject.transform.parent.transform.Find("0Minimap").gameObject ;
			}
		}
	}
	public virtual  void bitirme() {
		// The loop starts at olusanpuango, so a repeat call only creates the objects still
		// missing. With toplampuango 5 and none made yet, five objects appear, each 0.5 above the
		// tower.
		for (var i = olusanpuango; (i < toplampuango); ++i) {
			Transform puango = Instantiate(puangopre, transform.position, transform.rotation) as Transform ;
			puango.gameObject.transform.position = transform.position ;
			puango.gameObject.SetActive(true) ;
			puango.gameObject.transform.position = new Vector3(puango.gameObject.transform.position.x, (puango.gameObject.transform.position.y + 0.5f), puango.gameObject.transform.position.z) ;
			Debug.Log(("olustu" + i)) ;
			olusanpuango ++ ;
		}
	}
	public virtual  void Main() {
		animation["kuledus"].speed = 0.7f ;
	}
}
