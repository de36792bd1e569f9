using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the waiting-screen texts once from dilbilgijs strings.
/// </summary>
public class MPBeklemeEkranYazilarCS : MonoBehaviour {
	public Text mtwmultiplayertext;
	public Text digeroyuncubekleniyortext;

	// Use this for initialization
	void Start () {
		mtwmultiplayertext.text = "Mini Tank Wars\n" + dilbilgijs.multiplayerad;
		digeroyuncubekleniyortext.text = dilbilgijs.digeroyuncubekleniyoryazi;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
