/*
 * Drives the saw skill button. It finds the local tank through the mpplayerad object's name and
 * shows the stored saw charges. A click spends one charge, sets the tank's testeresw flag and
 * empties a cooldown image, which refills step by step until the button works again.
 */
using UnityEngine;
using UnityEngine.UI;
public class testerebtCS : MonoBehaviour {
	
	
	public GameObject tanggo;
	public bool aktif=true;
	public Image imageui;
	public Text sayilabel;
	public Color dolma;

	void Start () {
		adkontrolfn();
		
		
	}
	
	void OnEnable(){
		sayilabel.text=PlayerPrefs.GetFloat("testerebtbecerisayi").ToString();
		// The button takes one of two positions when its tag matches one of the two stored special
		// choices; otherwise it hides itself.
		if(this.gameObject.tag==PlayerPrefs.GetString("ozelleikbir")){		      
			transform.localPosition=new Vector3(50,145,0);			  
			
		}
		else if(gameObject.tag==PlayerPrefs.GetString("ozelleikiki")){     
			
			
			transform.localPosition=new Vector3(150,40,0);             
			
		}
		else {
			gameObject.SetActive(false);
			
		}
		
	}

	void adkontrolfn(){

		// Waits until the mpplayerad object has been renamed, then finds the tank named after it
		// with "tnk" appended, retrying every half frame-time.
		if(GameObject.FindGameObjectWithTag("mpplayerad").name!="PlayerAd"){
			Debug.Log("kontrolson:"+GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk");
			tanggo=GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk").gameObject;
			return;

		}
		else{
			Invoke ("adkontrolfn",0.5f*Time.deltaTime);
		
	}
	}
	public void dolmafn(){
		// Each call adds 0.17, so six calls fill the image, since 1.02 is past the 0.99823
		// threshold, and end the repeat.
		imageui.fillAmount+=0.17f;
		imageui.color=dolma;
		if(imageui.fillAmount>=0.99823f){
			aktiffn();
			Color yenidolma;
			yenidolma.r=255;
			yenidolma.g=255;
			yenidolma.b=255;
			yenidolma.a=1;
			imageui.color=yenidolma;
			CancelInvoke("dolmafn");
		}
		
		
	}
	void aktiffn(){
		aktif=true;
		
		
	}
	void Update () {
		
		
	}
	
	public void OnClick(){
		
		if(aktif && PlayerPrefs.GetFloat("testerebtbecerisayi")>0){
			PlayerPrefs.SetFloat("testerebtbecerisayi",PlayerPrefs.GetFloat("testerebtbecerisayi")-1);
			sayilabel.text=PlayerPrefs.GetFloat("testerebtbecerisayi").ToString();
			tanggo.GetComponent<tankCS>().testeresw=true;
			aktif=false;
			imageui.fillAmount=0;
			// The first refill comes after timeScale / 5 seconds, then one every timeScale
			// seconds.
			InvokeRepeating("dolmafn",Time.timeScale/5,Time.timeScale);
		} 
		
		
		
	}
}
