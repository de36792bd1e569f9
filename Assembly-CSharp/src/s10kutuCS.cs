using UnityEngine;

/// <summary>
/// One-time pickup whose taken state is stored per object name.
/// </summary>
public class s10kutuCS : MonoBehaviour {
	
	void OnEnable(){
		
		Debug.Log("s10"+gameObject.name + PlayerPrefs.GetString("s10"+gameObject.name));
		// Already taken on an earlier play, so it stays hidden.
		if(PlayerPrefs.GetString("s10"+gameObject.name) == "alindi0"){
			
			gameObject.SetActive(false);
			Debug.Log(gameObject.name + ":destroy");
		}
	}
	
	/// <summary>
	/// Destroying the object while the scene plays marks it as taken; a scene unload does not.
	/// </summary>
	void OnDestroy(){
		if(PlayerPrefs.GetString("s10"+gameObject.name) == string.Empty && !Application.isLoadingLevel){
			
			PlayerPrefs.SetString("s10"+gameObject.name, "alindi0");
			Debug.Log(gameObject.name + ":destroyFN");
		}
	}
}
