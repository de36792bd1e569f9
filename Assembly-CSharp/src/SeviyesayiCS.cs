/*
 * Pages the level-select list in steps of 8 levels, with the page clamped to 0..maxsayfa. guncelle
 * greys the arrow at either end, then re-enables this object and all its children, so each level
 * button recomputes its number.
 */
using UnityEngine;
using UnityEngine.UI;

public class SeviyesayiCS : MonoBehaviour {
	public int seviyesayfa;
	public int maxsayfa=2;
	public int maxseviye=16;
	public int seviyesayi;
	public Image geribt;
	public Image ileribt;

	public void arttir(){
		seviyesayfa++;
		seviyesayfa=Mathf.Clamp(seviyesayfa,0,maxsayfa);

		// For example, page 2 gives an offset of 16.
		seviyesayi=8*seviyesayfa;

		guncelle();
	}

	public void azalt(){
		seviyesayfa--;
		seviyesayfa=Mathf.Clamp(seviyesayfa,0,maxsayfa);

		seviyesayi=8*seviyesayfa;

		guncelle();
	}

	public void guncelle(){
		ileribt.color=Color.white;
		geribt.color=Color.white;

		if(seviyesayfa==maxsayfa){
			ileribt.color=Color.grey;
		}else if(seviyesayfa==0){
			geribt.color=Color.grey;
		}

		gameObject.SetActive(false);
		gameObject.SetActive(true);
		foreach(Transform t in transform){
			t.gameObject.SetActive(true);
		}
	}
}
