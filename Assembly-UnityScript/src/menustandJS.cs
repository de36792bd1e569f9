/*
 * Rotates the stand and three tank objects together around the Y axis by the horizontal mouse
 * movement times -8. aktifet starts a loop in which aktiffn schedules itself again every 0.025
 * seconds while aktif is true. After kapat, the call already scheduled still rotates the objects
 * one last time.
 */
using UnityEngine;

[System.Serializable]
public class menustandJS : MonoBehaviour{
	public bool aktif = false;
	public  GameObject tankGO  ;
	public  GameObject tankGO2  ;
	public  GameObject tankGO3  ;
	public virtual  void Start() {
	}
	public virtual  void Update() {
	}
	public virtual  void kapat() {
		aktif = false ;
	}
	public virtual  void aktifet() {
		aktif = true ;
		aktiffn () ;
	}
	public virtual  void aktiffn() {
		Debug.Log("dondur") ;
		if (aktif) {
			Invoke("aktiffn", 0.025f) ;
		}
		gameObject.transform.Rotate(0, (Input.GetAxis("Mouse X") * -8), 0) ;
		tankGO.gameObject.transform.Rotate(0, (Input.GetAxis("Mouse X") * -8), 0) ;
		tankGO2.gameObject.transform.Rotate(0, (Input.GetAxis("Mouse X") * -8), 0) ;
		tankGO3.gameObject.transform.Rotate(0, (Input.GetAxis("Mouse X") * -8), 0) ;
	}
	public virtual  void Main() {
	}
}
