/*
 * Patrols the agent through the child transforms of spawnPoints in order. It moves on once within
 * gecmemesafe and wraps to the first after the last. Start must fill positions before Update reads
 * it.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class follower : MonoBehaviour {
	public Transform spawnPoints;
	public NavMeshAgent agent;
	public float gecmemesafe=1.5f;
	private float mesafe;
	private int sayac;
	public Array positions=new Array();
	public float stoppingdis;

	public void Start () {
		agent.stoppingDistance=stoppingdis;
		foreach(Transform a in spawnPoints){
			positions.Push(a);
		}
	}

	public void Update () {

	Transform nextPosition= positions[sayac] as Transform;
				 mesafe= Vector3.Distance(transform.position,nextPosition.position);
				agent.SetDestination(nextPosition.position);
			if(mesafe<=gecmemesafe){
				
				
				
				sayac=sayac+1;	
				
			}
			if(sayac>=positions.length){
				sayac=0;
			}
	}
}
