/*
 * A skill button backed by the mayinbtbecerisayi charges. A press with at least one charge while
 * not cooling down spends one, sets mayinsw on the player's tankCS, and runs a repeating refill of
 * its Image. Start polls until the object tagged mpplayerad has a name other than PlayerAd, then
 * finds the tank named with that name plus tnk. OnEnable positions the button by matching its tag
 * to ozelleikbir or ozelleikiki, and disables it when neither matches.
 */
using UnityEngine;
using UnityEngine.UI;

public class mayinbtCS : MonoBehaviour {

	public GameObject tanggo;
	public Image imageui;
	public Text sayilabel;
	public Color dolma;
	public bool aktif=true;

	void OnEnable()
	{

		sayilabel.text= PlayerPrefs.GetFloat("mayinbtbecerisayi").ToString();

		if(gameObject.tag==PlayerPrefs.GetString("ozelleikbir"))
		{
			transform.localPosition= new Vector3(50,145,0);
		}

		else if(gameObject.tag==PlayerPrefs.GetString("ozelleikiki"))
		{
			
			transform.localPosition= new Vector3(150,40,0);
		}
		else gameObject.SetActive(false);
	}



	void Start () 
	{
		adkontrolfn();
	}
	void adkontrolfn()
	{
		// The retry delay is half of the current frame's deltaTime, so the check runs again about
		// once a frame.
		if(GameObject.FindGameObjectWithTag("mpplayerad").name!= "PlayerAd")
		{
			Debug.Log("kontrolson:"+GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk");
			tanggo= GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name+ "tnk").gameObject;
			return;
		}
		else Invoke("adkontrolfn",0.5f*Time.deltaTime);
	}
	public void dolmafn()
	{
		
		imageui.fillAmount+=0.17f;
		imageui.color=dolma;
		// The threshold sits just under 1, so a sum that lands at 1 still counts as full.
		if(imageui.fillAmount>=0.99823f)
		{
			
			aktiffn();
			Color tam;
			tam.r=255;tam.g=255;tam.b=255;tam.a=1;
			imageui.color=tam;
			CancelInvoke("dolmafn");
		}



	}
	void aktiffn()
	{
		aktif = true;
	}
	void Update () 
	{

	}

			public void OnClick()
	{
		
		
		// A press needs both aktif and a positive stored count; with zero charges it does nothing.
		if(aktif && PlayerPrefs.GetFloat("mayinbtbecerisayi")>0)
		{
			PlayerPrefs.SetFloat("mayinbtbecerisayi", PlayerPrefs.GetFloat("mayinbtbecerisayi")-1);
			sayilabel.text= PlayerPrefs.GetFloat("mayinbtbecerisayi").ToString();
			tanggo.GetComponent<tankCS>().mayinsw=true;
			aktif=false;
			imageui.fillAmount=0;
			// Example: at timeScale 1 the refill steps run at 0.2 s, 1.2 s and so on, and the fill
			// completes on the sixth step.
			InvokeRepeating("dolmafn",(Time.timeScale)*1/5,Time.timeScale);
		
		}
	}

}
