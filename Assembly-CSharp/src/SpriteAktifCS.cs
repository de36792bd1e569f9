/*
 * Enlarges the sprite in proportion to the minimap camera's orthographic size, then shows it.
 */
using UnityEngine;

public class SpriteAktifCS : MonoBehaviour {
	public SpriteRenderer sprite;
	public GameObject minimapcam;
	void Start () {
		minimapcam=GameObject.FindGameObjectWithTag("minimapgo");
		Debug.Log(minimapcam.camera.orthographicSize);
		// Each axis grows by size/25, so a size of 50 adds 2.
		gameObject.transform.localScale+=new Vector3(minimapcam.camera.orthographicSize/25,minimapcam.camera.orthographicSize/25,minimapcam.camera.orthographicSize/25);

		sprite.enabled=true;
	}
	
	void Update () {
	
	}
}
