/*
 * Switches screens by hiding the source object and then showing the target.
 */
using UnityEngine;

public class MenuEkranDegistirCS : MonoBehaviour {
	public GameObject kaynak;
	public GameObject hedef;

	public void degistirfn(){
		kaynak.SetActive(false);
		hedef.SetActive(true);
	}
}
