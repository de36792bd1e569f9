/*
 * A laser drawn with a LineRenderer that switches on and off every beklemesure scaled seconds and
 * plays its audio only while on. While on, each physics step casts a ray up to 25 units forward
 * against layermask. The line ends at the hit point, or 7 units out when nothing is hit, and a
 * layer 8 or 9 object that is hit takes damage.
 */
using UnityEngine;

[System.Serializable]
public class lazerLineRenderer : MonoBehaviour{
	public   LineRenderer line  ;
	public float beklemesure = 5;
	public float canazaltsayi = 5;
	public  LayerMask layermask  ;
	/// <summary>
	/// Both flags are static, so all instances share one on/off state and one damage cooldown.
	/// </summary>
	public static bool durum ;
	public static bool degmedurum ;
	public virtual  void Start() {
		line = (LineRenderer)gameObject.GetComponent(typeof(LineRenderer)) ;
		line.enabled = false ;
		Invoke("isinac", (Time.timeScale * beklemesure)) ;
	}
	public virtual  void isinac() {
		durum = true ;
		if (audio.isPlaying == false) {
			audio.Play() ;
		}
		line.enabled = true ;
		Invoke("isinkapa", (Time.timeScale * beklemesure)) ;
	}
	public virtual  void isinkapa() {
		if (audio.isPlaying == true) {
			audio.Stop() ;
		}
		durum = false ;
		line.enabled = false ;
		Invoke("isinac", (Time.timeScale * beklemesure)) ;
	}
	public virtual  void degmedurumsifirla() {
		degmedurum = false ;
	}
	public virtual  void FixedUpdate() {
		if (durum) {
			Ray ray = new Ray(transform.position, transform.forward) ;
			RaycastHit hit = default(RaycastHit) ;
			line.SetPosition(0, ray.origin) ;
			if (Physics.Raycast(ray, out hit, 25, layermask)) {
				line.SetPosition(1, hit.point) ;
				// degmedurum allows damage at most once per 3 scaled seconds across all lasers.
				if (degmedurum == false && ((hit.collider.gameObject.layer == 8) || (hit.collider.gameObject.layer == 9))) {
					((canjs)hit.collider.gameObject.GetComponent(typeof(canjs))).can = (((canjs)hit.collider.gameObject.GetComponent(typeof(canjs))).can - canazaltsayi) ;
					((canjs)hit.collider.collider.gameObject.GetComponent(typeof(canjs))).kirmiziaktive () ;
					degmedurum = true ;
					Invoke("degmedurumsifirla", (Time.timeScale * 3)) ;
				}
			} else {
				line.SetPosition(1, ray.GetPoint(7)) ;
			}
		}
	}
	public virtual  void Main() {
	}
}
