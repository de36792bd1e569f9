/*
 * Shows progress as sayi / maxsayi * toplamboy, either as an Image fill or as an object's x scale,
 * chosen by scaledurum; with the defaults, level 2 gives 0.667.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class gelistirgostergebarJS : MonoBehaviour {
	public float toplamboy=1;
	public float sayi=1;
	public float maxsayi=3;
	public float ekle;
	public Image bar;
	public bool scaledurum;
	public GameObject scaleobje;

	public void guncelle(){
		if(scaledurum==false){
			bar.fillAmount=sayi*toplamboy/maxsayi;
		}else{
			Vector3 olcek=scaleobje.transform.localScale;
			olcek.x=sayi*toplamboy/maxsayi;
			scaleobje.transform.localScale=olcek;
			
		}
	}
}
