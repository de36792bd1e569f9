/*
 * On start, collects the direct child transforms into packs and activates one of them at random.
 * Random.Range with int bounds leaves out the upper bound, so any index from 0 to the count minus
 * one can be picked.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class packsjs : MonoBehaviour{
	public  UnityEngine.NavMeshAgent agent  ;
	public float gecmemesafe = 1.5f;
	private float mesafe  ;
	private int sayac  ;
	public UnityScript.Lang.Array packs = new UnityScript.Lang.Array();
	public virtual  void Start() {
		var pack = null as Transform ;
		foreach (object packItem in transform) {
			pack = (Transform)packItem ;
			packs.Push(pack);
		}
		sayac = UnityEngine.Random.Range(0, packs.length);
		((Transform)packs[sayac]).gameObject.SetActive(true) ;
	}
	public virtual  void Update() {
	}
	public virtual  void Main() {
	}
}
