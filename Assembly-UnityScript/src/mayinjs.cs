/*
 * A mine that destroys itself after 10 seconds unless something sets it off. Touching a collider
 * whose root is tagged "tankroot" on another layer deals vurmaguc times guckatsayi damage once (20
 * by default). It also shows the shared mine text object from tankjs, turns on its smoke and
 * schedules its destruction 2 seconds later.
 */
using UnityEngine;

[System.Serializable]
public class mayinjs : MonoBehaviour{
	public bool durum = false;
	public  GameObject patlayanobje  ;
	public  GameObject dumanGO  ;
	public float patlamagucu = 90;
	public float patlamaradius = 5;
	public float vurmaguc = 20;
	public float guckatsayi = 1;
	public  GameObject mayinyazigo  ;
	public  GameObject kaynakGO  ;
	public virtual  void Start() {
		mayinyazigo = tankjs.mayinyazist ;
		Invoke("bitir", 10) ;
	}
	public virtual  void OnCollisionStay(Collision mayintemas1) {
		GetComponent<Rigidbody>().AddForce((Vector3.up * 0.05f)) ;
		if ((mayintemas1.gameObject.transform.root.gameObject.tag == "tankroot" && mayintemas1.gameObject.layer != gameObject.layer)) {
			patlayanobje = mayintemas1.gameObject.transform.root.gameObject ;
			// durum limits the damage to one time. Later contact steps only queue more bitir
			// calls, and the first one to run destroys the mine.
			if (durum == false) {
				((canjs)mayintemas1.gameObject.GetComponent(typeof(canjs))).can = (((canjs)mayintemas1.gameObject.GetComponent(typeof(canjs))).can - (vurmaguc * guckatsayi)) ;
				((canjs)mayintemas1.gameObject.GetComponent(typeof(canjs))).kirmiziaktive () ;
				mayinyazigo.SetActive(true) ;
			}
			dumanGO.SetActive(true) ;
			durum = true ;
			if (patlayanobje != null) {
				Invoke("bitir", 2) ;
				Debug.Log("bitir") ;
			}
		}
	}
	public virtual  void bitir() {
		UnityEngine.Object.Destroy(gameObject) ;
	}
	public virtual  void Main() {
		Physics.IgnoreCollision(gameObject.collider, kaynakGO.gameObject.collider) ;
	}
}
