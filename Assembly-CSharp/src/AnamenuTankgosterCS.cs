/*
 * Restarts the tank display by turning it off and back on, so its enable handlers run again.
 */
using UnityEngine;

public class AnamenuTankgosterCS : MonoBehaviour {
	public GameObject tanklarGO;
	
	public void gosterFN(){		
		tanklarGO.SetActive(false);
		tanklarGO.SetActive(true);
	}
}
