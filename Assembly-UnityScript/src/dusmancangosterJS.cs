/*
 * Scales a health bar's x to the tank's canjs.can as a fraction of its value at Start, recomputed
 * each time the bar is enabled, and hides the bar's parent once health drops below 1.
 */
using UnityEngine;

[System.Serializable]
public class dusmancangosterJS : MonoBehaviour {
	public float toplamboy=0.35f;
	public float sayi=1;
	public float maxhealt=1;
	public GameObject tank;

	public void Start () {
		maxhealt=tank.GetComponent<canjs>().can;
		gameObject.transform.parent.gameObject.SetActive(false); 
	}


	public void Update () {

	}

	public void OnEnable(){
		sayi=tank.GetComponent<canjs>().can;
		if(sayi<1){
			gameObject.transform.parent.gameObject.SetActive(false); 
		}
		
		
		Vector3 olcek = transform.localScale;
		olcek.x = sayi*toplamboy/maxhealt;
		transform.localScale = olcek;
	}
}
