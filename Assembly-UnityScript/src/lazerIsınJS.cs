/*
 * A laser beam that switches its renderer and capsule collider on and off, each phase lasting
 * beklemesure scaled seconds, with the first switch-on one wait after enabling. While it is on, an
 * object on layer 8 or 9 that enters it loses canazaltsayi health and shows its kirmiziaktive
 * effect.
 */
using UnityEngine;

[System.Serializable]
public class lazerIsınJS : MonoBehaviour{
	public float beklemesure = 5;
	public  MeshRenderer render  ;
	public  CapsuleCollider coll  ;
	public float canazaltsayi = 20;
	public virtual  void OnEnable() {
		Invoke("isinac", (Time.timeScale * beklemesure)) ;
	}
	public virtual  void Update() {
	}
	public virtual  void isinac() {
		render.enabled = true ;
		coll.enabled = true ;
		Invoke("isinkapa", (Time.timeScale * beklemesure)) ;
	}
	public virtual  void isinkapa() {
		Invoke("isinac", (Time.timeScale * beklemesure)) ;
		render.enabled = false ;
		coll.enabled = false ;
	}
	public virtual  void OnTriggerEnter(Collider lazertemas) {
		if ((lazertemas.gameObject.layer == 8) || (lazertemas.gameObject.layer == 9)) {
			((canjs)lazertemas.gameObject.GetComponent(typeof(canjs))).can = (((canjs)lazertemas.gameObject.GetComponent(typeof(canjs))).can - canazaltsayi) ;
			((canjs)lazertemas.collider.gameObject.GetComponent(typeof(canjs))).kirmiziaktive () ;
		}
	}
	public virtual  void Main() {
	}
}
