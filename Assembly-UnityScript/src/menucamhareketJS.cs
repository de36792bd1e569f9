/*
 * Each frame, sends the NavMesh agent to targetGO's current position, so the agent keeps following
 * it as it moves.
 */
using UnityEngine;

[System.Serializable]
public class menucamhareketJS : MonoBehaviour{
	public   UnityEngine.NavMeshAgent agent  ;
	public  GameObject targetGO  ;
	public virtual  void Start() {
	}
	public virtual  void Update() {
		agent.SetDestination(targetGO.transform.position) ;
	}
	public virtual  void Main() {
	}
}
