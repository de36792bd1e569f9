/*
 * Each time this object is enabled, it calls bitirme on the tankjs component of its root object.
 */
using UnityEngine;

[System.Serializable]
public class playerdumanaktifjs : MonoBehaviour{
	public virtual  void OnEnable() {
		((tankjs)transform.root.gameObject.GetComponent(typeof(tankjs))).bitirme () ;
	}
	public virtual  void Update() {
	}
	public virtual  void Main() {
	}
}
