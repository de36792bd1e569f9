/*
 * Switches between two menus: each method shows one of gelistirmenuGO and anamenuGO and hides the
 * other.
 */
using UnityEngine;

[System.Serializable]
public class menulerarasigecisJS : MonoBehaviour{
	public  GameObject gelistirmenuGO  ;
	public  GameObject anamenuGO  ;
	public virtual  void Start() {
	}
	public virtual  void Update() {
	}
	public virtual  void anamenuyegecfn() {
		gelistirmenuGO.SetActive(false) ;
		anamenuGO.SetActive(true) ;
	}
	public virtual  void gelistirmenuyegecfn() {
		gelistirmenuGO.SetActive(true) ;
		anamenuGO.SetActive(false) ;
	}
	public virtual  void Main() {
	}
}
