/*
 * A networked rocket that removes itself 6.5 seconds after being enabled. Both the owner and the
 * remote copies find the firing tank's "Tank1" child by tankad and ignore collisions with it. A
 * hit deals roketguc*guckatsayi damage, e.g. 20*1.5 = 30, and points the victim's targetCS at the
 * shooter. A shield can call aynalafn to turn that damage back on the shooter, or hizkesfn to only
 * stop the rocket.
 */
using UnityEngine;

public class rocketCS : Photon.MonoBehaviour {
	public string tankad;
	public GameObject duman;
	public ParticleRenderer render;
	public GameObject kaynakGO;
	public GameObject playerad;
	public bool MultiplayerSW;
	public GameObject MPvurmasayi;
	public float roketguc;
	public float guckatsayi;
	public GameObject roket;
	public canCS kaynakcanjs;
	public GameObject targetGO;
	/// <summary>
	/// Armed flag; cleared on the first real hit so damage is applied once.
	/// </summary>
	private bool durum=true;
	void OnEnable () {
		Debug.Log("Roket VURMA:"+roketguc);
		Invoke("bitirfn",6.5f);
	}
	void Start () {
		if(photonView.isMine){
		kaynakGO=GameObject.Find(tankad).gameObject.transform.Find("Tank1").gameObject;
		Physics.IgnoreCollision(gameObject.collider, kaynakGO.gameObject.collider);
		kaynakcanjs=kaynakGO.GetComponentInChildren<canCS>();
		}
	}
	void Update () {
		
	}
	void bitirfn(){
		
		Destroy(gameObject);
	}

	void OnTriggerStay(Collider temasroket){
		// Layer 15 and objects on the rocket's own layer are skipped.
		if(temasroket.gameObject.layer!=gameObject.layer&&temasroket.gameObject.tag=="tankroot"&&temasroket.gameObject.layer!=15){
			temasroket.gameObject.GetComponent<targetCS>().targetGO=kaynakGO.gameObject;
		}
	}
	/// <summary>
	/// Fields are read in the same order they are written; changing one side alone would mix up the
	/// values.
	/// </summary>
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		if(stream.isWriting){
			stream.SendNext(roketguc);
			stream.SendNext(gameObject.layer);
			stream.SendNext(gameObject.name);
			stream.SendNext(tankad);
			stream.SendNext(guckatsayi);
		}
		if(stream.isReading){
			roketguc=(float)stream.ReceiveNext();
			gameObject.layer=(int)stream.ReceiveNext();
			gameObject.name=(string)stream.ReceiveNext();
			tankad=(string)stream.ReceiveNext();
			guckatsayi=(float)stream.ReceiveNext();

			// Remote copies resolve the shooter on the first update they receive, because their
			// Start does nothing.
			if(kaynakGO==null){
				kaynakGO=GameObject.Find(tankad).gameObject.transform.Find("Tank1").gameObject;
				Physics.IgnoreCollision(gameObject.collider, kaynakGO.gameObject.collider);
				kaynakcanjs=kaynakGO.GetComponentInChildren<canCS>();
			}
		}

	}
	/// <summary>
	/// The reflected hit damages the shooter's own health. The rocket is then stopped, heavily
	/// damped and removed after a delay of one frame's length.
	/// </summary>
	public void aynalafn(){
		kaynakcanjs.can-=roketguc*guckatsayi;
		kaynakcanjs.kirmiziaktive();
		durum=false;

		rigidbody.velocity=new Vector3(0,0,0);
		rigidbody.mass=10f;
		rigidbody.drag=15f;
		duman.SetActive(true);
		Invoke("yoket",1*Time.deltaTime);
	}
	public void hizkesfn(){
		durum=false;
		rigidbody.velocity=new Vector3(0,0,0);
		rigidbody.mass=10f;
		rigidbody.drag=15f;
		duman.SetActive(true);
		Invoke("yoket",1*Time.deltaTime);
	}
	void OnCollisionEnter(Collision temas){
		rigidbody.mass=10f;
		rigidbody.drag=15f;
		// kaynakGO must be set; contacts with the shooter or with layer 15 leave the rocket armed.
		if(durum&&temas.gameObject.collider!=kaynakGO.collider&&temas.gameObject.layer!=15){
			
						// From here on, contacts reach OnTriggerStay instead of this method.
						collider.isTrigger=true;			
						durum=false;
						duman.SetActive(true);
			Debug.Log(temas.gameObject);
						// A layer-22 contact deals no damage here; the reflecting is done by the
						// shield's trigger through aynalafn.
						if(temas.gameObject.layer==22){
							Debug.Log("AYNALA............");
						}else if(temas.gameObject.tag=="patlayici"){
							temas.gameObject.GetComponent<canCS>().can-=roketguc*guckatsayi;
							durum=false;
						}else if(temas.gameObject.transform.root.gameObject.transform.Find("Tank1")!=null){
				
							targetGO=temas.gameObject.transform.root.gameObject.transform.Find("Tank1").gameObject;
							// If the hit lands on the shooter's own tank, the rocket is re-armed
							// and becomes solid again.
							if(targetGO==kaynakGO){
								targetGO=null;
								durum=true;
								collider.isTrigger=false;
							}else{
							durum=false;
					targetGO.gameObject.GetComponent<canCS>().can-=roketguc*guckatsayi;
					targetGO.gameObject.GetComponent<canCS>().kirmiziaktive();
					if(targetGO.gameObject.transform.root.gameObject.GetComponent<targetCS>()!=null){
					targetGO.gameObject.transform.root.gameObject.GetComponent<targetCS>().targetGO=kaynakGO;
					}
							}
				}
			}
	}

	void yoket(){
		Destroy(gameObject);
	}

}
