/*
 * Controls an enemy tank. FixedUpdate drives engine audio from agent speed, chases a target handed
 * over through targetjs or spotted by a forward raycast, and fires rockets through the ates
 * coroutine while a player is seen. Once canjs health drops below 1, the tank becomes a trigger,
 * stops its agent and spawns score pickups; on the first such step it updates the kill counters on
 * merkezbilgi and may end the level. Start adds the tank to the static enemy total after a short
 * delay and makes it tougher when the level is saved as finished.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class dusmantankjs : MonoBehaviour {
	public float puanver;
	public GameObject dumango;
	public NavMeshAgent agent;
	public GameObject target;
	public float normalstopdist=5.27f;
	public bool playergor;
	public float vurmasayi=50;
	public GameObject tango;
	public bool hareketsw;
	public float toplampuango;

	public void dusmansayiarttir(){
		merkezbilgi.toplamdusman+=1;
	}

	public void Start () {
		
		// Gives one pickup per 50 points, rounded up by the loop in bitirme: a puanver of 120
		// gives 2.4, so three pickups.
		toplampuango=puanver/50;

		Invoke("dusmansayiarttir", 0.05f*Time.timeScale );
		// A level whose PlayerPrefs entry reads "bitirildi" gives this tank 1.5x rocket damage and
		// doubled health.
		if(PlayerPrefs.GetString(GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgi>().oyunisim)=="bitirildi"){
				vurmasayi=vurmasayi*1.5f;
				tango.GetComponent<canjs>().can=tango.GetComponent<canjs>().can*2;
		}

		
		
	}
	public Rigidbody rocketPrefab;
	public Transform barrelEnd;
	public bool atesdurum = true;
	public LayerMask layermask = -1;
	public bool followersw;

	public void bitirme(){
		// olusanpuango keeps its count between calls, so the calls made in each later FixedUpdate
		// step spawn nothing more.
		for (; olusanpuango <toplampuango; olusanpuango=olusanpuango+1){
					Transform puango = (Transform)Instantiate(puangopre,transform.position,transform.rotation);
					puango.gameObject.transform.position=transform.position;
					puango.gameObject.SetActive(true);
					float yuksek = puango.gameObject.transform.position.y+0.5f;
					Vector3 degisken = puango.gameObject.transform.position;
					degisken.y=yuksek;
					puango.gameObject.transform.position=degisken;
			}
		
	}
	public Transform puangopre;
	public int olusanpuango;

	public void OnTriggerStay( Collider temastank)
	{
		
		if(temastank.gameObject.layer!=gameObject.layer){
			if(temastank.gameObject.tag=="tank"){
				Debug.Log(temastank.collider.gameObject);
				// Only tanks on another layer, and only on layers 8 or 9, make this tank turn
				// gradually toward their 0Minimap child.
				if(temastank.gameObject.layer==8||temastank.gameObject.layer==9){
					target= temastank.gameObject.transform.parent.transform.Find("0Minimap").gameObject;
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position),Time.deltaTime);
				}
			}
		}
	}
	public bool durum=false;

	public void FixedUpdate () {
		// Speed is the sum of the absolute velocity components; more than 0.2 counts as moving.
		if(Mathf.Abs(agent.velocity.x)+Mathf.Abs(agent.velocity.y)+Mathf.Abs(agent.velocity.z)>0.2f){
			hareketsw=true;
		}else{
			hareketsw=false;
		}
					if(hareketsw==true){
						if(audio.isPlaying==false){
							audio.Play();
						    audio.pitch=0;}
						// A freshly started clip goes from 0 to 0.9 through the clamp, then rises
						// by 0.0025 each step and settles at 1.0025.
						audio.pitch = Mathf.Clamp(audio.pitch,0.9f,1);
						audio.pitch=audio.pitch+0.0025f;
					}else if(hareketsw==false){
						// When the tank stops, the pitch falls by 0.1 each step until it is no
						// longer above 0.
						if(audio.pitch>0){
							audio.pitch=audio.pitch-0.1f;
						}
					}if(tango.GetComponent<canjs>().can<1){
				        tango.collider.isTrigger=true;
				    	
					    agent.enabled=false;
					   bitirme();
					    // durum makes the kill counters update only once per death, although this
					    // branch runs every step after death.
					    if(durum==false){
							durum=true;
								merkezbilgi.yokedilentank+=1;
					    //*********************************
					    //ISTATISTIK
					    PlayerPrefs.SetFloat("istpatlatilantank",PlayerPrefs.GetFloat("istpatlatilantank")+1);
					    //*********************************
					    GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgi>().yokedilendusman= GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgi>().yokedilendusman+1;
					    // The level-end routine runs when the destroyed count equals the static
					    // total that each tank added in Start.
					    if(merkezbilgi.toplamdusman==GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgi>().yokedilendusman){
						    	GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgi>().oyunbitirtetiklefn();
					    }
					    }
					    // A wreck stays put: the rest of the step drives a live tank.
					    return;
					}


		// A target handed over through targetjs is used once: the agent heads there, the follower
		// patrol is disabled when followersw is set, and the field is cleared.
		if(gameObject.GetComponent<targetjs>().targetGO!= null){
		target=gameObject.GetComponent<targetjs>().targetGO;
		agent.enabled=true;
	if(followersw==true){
		gameObject.GetComponent<follower>().enabled=false;
	}
		agent.stoppingDistance = normalstopdist;
			agent.SetDestination(target.transform.position);
	gameObject.GetComponent<targetjs>().targetGO=null;
		}
	RaycastHit hit;
			Vector3     fwd =  transform.TransformDirection (Vector3.forward);
			

			Debug.DrawRay(dumango.transform.position, fwd * 10, Color.red);
			// Casts 10 units from dumango along the tank's forward axis; a tank on another layer
			// becomes the target (by its root object) and sets playergor.
			if (Physics.Raycast (dumango.transform.position, fwd, out hit, 10,layermask)) {

				if(hit.collider.gameObject.tag=="tank"){
					if(hit.collider.gameObject.layer!=gameObject.layer){
				agent.enabled=true;
			playergor=true;
			agent.stoppingDistance = normalstopdist;
			target=hit.collider.gameObject.transform.root.gameObject;
			
					}
				}
				

			}
			if(playergor==true){
				// atesdurum stays false for the whole firing cycle, so only one ates runs at a
				// time.
				if(atesdurum==true){
				StartCoroutine(ates());
				}
			}
			
	if(target != null){
		if(followersw==true){
			gameObject.GetComponent<follower>().enabled=false;
		}
		agent.stoppingDistance = normalstopdist;
			agent.SetDestination(target.transform.position);
	if(playergor==false && !(agent.stoppingDistance<=2.58f)){
			agent.stoppingDistance= agent.stoppingDistance-0.1f;
		}
		}
		if(agent.destination.x== Mathf.Infinity && agent.enabled==false){
				agent.enabled=false;
			}
			// A remaining path at least 5 longer than the stopping distance counts as losing sight
			// of the player, which stops further firing.
			if(Mathf.Abs(agent.remainingDistance)-Mathf.Abs(agent.stoppingDistance)>=5 && agent.enabled==true){
				playergor=false;
				
			}
	}

	/// <summary>
	/// Each shot waits 0.3 s, spawns a rocket on this tank's layer with a push of 450 along the
	/// barrel, sets the static rocketjs.roketguc to this tank's damage, and re-arms after 1.5 s
	/// more; both waits are multiplied by timeScale.
	/// </summary>
	public IEnumerator ates(){
		if(tango.GetComponent<canjs>().can>0){
		atesdurum=false;
		yield return new WaitForSeconds (0.30f*Time.timeScale);
		Rigidbody rocketInstance = (Rigidbody)Instantiate (rocketPrefab, barrelEnd.position, barrelEnd.rotation);
			rocketInstance.gameObject.layer=gameObject.layer;

			rocketInstance.AddForce(barrelEnd.forward *450 );
			rocketjs.roketguc=vurmasayi;
			rocketInstance.GetComponent<rocketjs>().kaynakGO = gameObject;
			yield return new WaitForSeconds (Time.timeScale*1.5f);
			atesdurum=true;
		}
	}
}
