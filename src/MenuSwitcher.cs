using UnityEngine;

/// <summary>
/// Menu scene: shows the title, or the level selection when a stage asked for it through
/// fadeLevels before loading the menu.
/// </summary>
public class MenuSwitcher : MonoBehaviour {

	public static bool fadeLevels;

	public dfPanel titlePanel;
	public dfPanel levelsPanel;

	void Start(){
		// Cleared on arrival, so the next plain visit shows the title again.
		if(fadeLevels){
			fadeLevels = false;
			titlePanel.IsVisible = false;
			levelsPanel.IsVisible = true;
		}
	}
}
