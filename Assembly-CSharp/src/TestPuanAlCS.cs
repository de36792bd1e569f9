/*
 * Adds 10000 to the saved playerpuan points on each call.
 */
using UnityEngine;

public class TestPuanAlCS : MonoBehaviour {
	
	public void puanalFn(){
		PlayerPrefs.SetFloat("playerpuan",PlayerPrefs.GetFloat("playerpuan")+10000);
	}
}
