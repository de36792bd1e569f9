using UnityEngine;

/// <summary>
/// Photon-networked object whose ownership check currently does nothing.
/// </summary>
public class isminedurumCS : Photon.MonoBehaviour {
	public bool isminedurum;
	
	// Use this for initialization
	void Start () {
		if(!photonView.isMine){
		}
	}
}
