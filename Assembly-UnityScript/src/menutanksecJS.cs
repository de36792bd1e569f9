/*
 * When tanksecekranfn is called, hides menuekranGO, shows tanksecekranGO and writes a fixed debug
 * message.
 */
using UnityEngine;

[System.Serializable]
public class menutanksecJS : MonoBehaviour{
	public  GameObject menuekranGO  ;
	public  GameObject tanksecekranGO  ;
	public virtual  void Start() {
	}
	public virtual  void Update() {
	}
	public virtual  void tanksecekranfn() {
		Debug.Log("fefeeffe") ;
		menuekranGO.SetActive(false) ;
		tanksecekranGO.SetActive(true) ;
	}
	public virtual  void Main() {
	}
}
