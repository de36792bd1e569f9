/*
 * Hides its own object 3 scaled seconds after each time it is enabled.
 */
using UnityEngine;

[System.Serializable]
public class mayinyaziotokapatjs : MonoBehaviour{
	public virtual  void Start() {
	}
	public virtual  void OnEnable() {
		Invoke("kapatfn", 3) ;
	}
	public virtual  void kapatfn() {
		gameObject.SetActive(false) ;
	}
	public virtual  void Main() {
	}
}
