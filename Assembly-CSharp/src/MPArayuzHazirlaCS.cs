/*
 * Shows the Display object when goruntulefn is called, such as from a UI event.
 */
using UnityEngine;

public class MPArayuzHazirlaCS : MonoBehaviour {
	public GameObject Display;

	public void goruntulefn(){
		Display.SetActive (true);
	}
}
