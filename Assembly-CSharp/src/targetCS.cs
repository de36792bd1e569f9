/*
 * Holds a targetGO reference; its Start and Update do nothing.
 */
using UnityEngine;

public class targetCS : MonoBehaviour {
	public GameObject targetGO;
	void Start () {
		
		
	}
	
	void Update () {
	}
}
