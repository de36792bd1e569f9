/*
 * When clicked, hides this button's parent object and shows ayarlarmenu.
 */
using UnityEngine;

[System.Serializable]
public class menuayarlarbtjs : MonoBehaviour{
	public  GameObject ayarlarmenu  ;
	public virtual  void Start() {
	}
	public virtual  void Update() {
	}
	public virtual  void OnClick() {
		gameObject.transform.parent.gameObject.SetActive(false) ;
		ayarlarmenu.SetActive(true) ;
	}
	public virtual  void Main() {
	}
}
