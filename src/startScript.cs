using UnityEngine;

/// <summary>
/// Build index 0: records which store this build is for, where the menu's store links read it,
/// then opens the menu.
/// </summary>
public class startScript : MonoBehaviour {

	public string appstore = "google"; // "google", "amazon" or "ios"

	void Start(){
		PlayerPrefs.SetString("appstore", appstore);
		Application.LoadLevel(1);
	}
}
