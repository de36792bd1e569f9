/*
 * Makes the isikgo object blink without end, starting in Start: on for 0.5 seconds, then off for
 * 0.4, with each phase scheduling the next.
 */
using UnityEngine;

[System.Serializable]
public class mayinyanipsonenisik : MonoBehaviour{
	public  GameObject isikgo  ;
	public virtual  void Start() {
		yanfn () ;
	}
	public virtual  void Update() {
	}
	public virtual  void yanfn() {
		isikgo.SetActive(true) ;
		Invoke("fn2", 0.5f) ;
	}
	public virtual  void fn2() {
		isikgo.SetActive(false) ;
		Invoke("yanfn", 0.4f) ;
	}
	public virtual  void Main() {
	}
}
