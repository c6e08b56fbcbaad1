/*
 * Drives menu flow from PlayerPrefs. On the menu scene (build index 1), Start reads the saved
 * progress keys and enables the matching stage, scene and position buttons. A saved purchase flag
 * also unlocks the three extra scenes. The public methods are button handlers: they load scenes by
 * build index or by name, set the starting position through static flags on ThrowScript and
 * stageManager, and broadcast purchase and restore requests to the IAPPersistentObject. The unlock
 * methods only compare fields, so the position fields must be loaded before buttonUnlocker or the
 * scene unlock methods run.
 */
using UnityEngine;

using System;
using System.Text;

//Controller for game flow
//Handles level saves, level movement, switching levels
//also handles scene/level unlock process

public class stages : MonoBehaviour {

	public int currentStage;
	/// <summary>
	/// Holds the saved stageIs minus one; Start uses it as the exclusive upper bound for rndNum.
	/// </summary>
	public int stagesIs;

	/// <summary>
	/// Inspector toggle: setting it true wipes all PlayerPrefs on the next Update, then it clears
	/// itself.
	/// </summary>
	public bool prefSet;

	/// <summary>
	/// Set from outside this class; Update runs the scene unlock once when this is true and the
	/// saved purchase flag is at least 1, then clears it.
	/// </summary>
	[HideInInspector]
	public bool hasBought;


	//Dif level amounts saved for navigating scenes
	public int stage1Pos;
	public int stage2Pos;
	public int stage3Pos;
	public int stage4Pos;
	public int stage5Pos;
	public int stage6Pos;
	public int stage7Pos;
	public int stage8Pos;
	public int stage9Pos;
	
	/// <summary>
	/// Position counts for the three purchasable scenes; each unlock method enables one position
	/// button per unit, up to three.
	/// </summary>
	public int stageParkPos;
	public int stageAbstractoPos;
	public int stageTopsyTerbyPos;

	//park,abstraxtro,topsyterby buttons
    public dfSprite[] spriteButtons;
    /// <summary>
    /// Only element 0 of each Main*Button array is used: it is enabled and made interactive when
    /// its scene is unlocked.
    /// </summary>
    public dfSprite[] MainParkButton;
    public dfSprite[] MainAbstractoButton;
    public dfSprite[] MainTopsyTerbyButton;

    //scene teleport/level buttons
    public dfTextureSprite activateSceneSprite_Park;
    public dfTextureSprite activateSceneSprite_Abstracto;
    public dfTextureSprite activateSceneSprite_TopsyTerby;

    /// <summary>
    /// Each array needs at least three buttons, since buttonUnlocker indexes 0 to 2.
    /// </summary>
    public dfButton[] scene1_PosButtons;
    public dfButton[] scene2_PosButtons;
    public dfButton[] scene3_PosButtons;
    public dfButton[] scene4_PosButtons;
    public dfButton[] scene5_PosButtons;
    public dfButton[] scene6_PosButtons;
    public dfButton[] scene7_PosButtons;
    public dfButton[] scene8_PosButtons;
    public dfButton[] scene9_PosButtons;

    /// <summary>
    /// Indexed 0 to 2 by the unlock methods, so each needs at least three buttons.
    /// </summary>
    public dfButton[] park_Scene_PosButtons;
    public dfButton[] abstracto_Scene_PosButtons;
    public dfButton[] topsyTerby_Scene_PosButtons;

	//Quick start button
    public dfButton quickPlayButton;

	//Scenes button
    public dfPanel[] unlocks_Park_Scene;
    /// <summary>
    /// Each unlocks array needs three panels: alreadyBought hides and disables element 0, hides
    /// element 1 and shows element 2.
    /// </summary>
    public dfPanel[] unlocks_Abstracto_Scene;
    public dfPanel[] unlocks_TopsyTerby_Scene;

	//Completed game
	public bool endedGame;

	//Random num for You Choose levels
	public int rndNum;

	//Last unlocked stage
	public int stage;

	public GameObject[] scenes;
	
	/// <summary>
	/// Only the menu scene at build index 1 loads progress and unlocks buttons; other scenes only
	/// read stage.
	/// </summary>
	void Start () {
		
		// GetInt returns 0 for a missing key, so a fresh install starts at stage 0.
		stage = PlayerPrefs.GetInt ("stageIs");
		
		// The position fields are read first because buttonUnlocker and the unlock methods only
		// compare these fields.
		if (Application.loadedLevel == 1) {
			//Grab reference for position saves
			stage1Pos = PlayerPrefs.GetInt ("Level_Position_1");
			stage2Pos = PlayerPrefs.GetInt ("Level_Position_2");
			stage3Pos = PlayerPrefs.GetInt ("Level_Position_3");
			stage4Pos = PlayerPrefs.GetInt ("Level_Position_4");
			stage5Pos = PlayerPrefs.GetInt ("Level_Position_5");
			stage6Pos = PlayerPrefs.GetInt ("Level_Position_6");
			stage7Pos = PlayerPrefs.GetInt ("Level_Position_7");
			stage8Pos = PlayerPrefs.GetInt ("Level_Position_8");
			stage9Pos = PlayerPrefs.GetInt ("Level_Position_9");

			stageParkPos = PlayerPrefs.GetInt ("Park_Level_Position");
			stageAbstractoPos = PlayerPrefs.GetInt ("Abstracto_Level_Position");
			stageTopsyTerbyPos = PlayerPrefs.GetInt ("TopsyTerby_Level_Position");

			// Resets gravity to the standard downward value whenever the menu loads.
			Physics.gravity = new Vector3 (0, -9.81f, 0);
			
			//Get last level
			stagesIs = PlayerPrefs.GetInt ("stageIs");
			// Example: a saved stageIs of 5 gives stagesIs 4, and the int Random.Range excludes
			// its maximum, so rndNum is 0 to 3.
			stagesIs--;	
			
			//random num
			rndNum = UnityEngine.Random.Range (0,stagesIs);
			
			//Unlock buttons
			buttonUnlocker ();
			
			//Unlock scenes depending on whether you bought them or not
			if(PlayerPrefs.GetInt("hasBoughtStages") >= 1)
			{
				// Runs only for a saved purchase; unlockParkScene and the others also enable
				// position buttons from the Park, Abstracto and TopsyTerby counts read above.
				alreadyBought();
				unlockAbstractoScene ();
				unlockParkScene ();
				unlockTopsyTerbyScene();
			}
		}
		
	}
	

	/// <summary>
	/// Runs every frame in any scene that has this component.
	/// </summary>
	void Update () {

		//Prefs reset/dev
		if (prefSet == true) {
			// The flag is cleared before the wipe, so the wipe happens once per toggle.
			prefSet = false;
			PlayerPrefs.DeleteAll ();
		}

		//Go to menu
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape always returns to build index 1, the scene where Start does the unlocking.
			Application.LoadLevel (1);
		}

		//Unlock sections, scenes on purchase
		if(PlayerPrefs.GetInt("hasBoughtStages") >= 1 && hasBought == true){
			// Repeats the purchase unlock from Start for a purchase completed while this scene is
			// open.
			alreadyBought();
			unlockAbstractoScene ();
			unlockParkScene ();
			unlockTopsyTerbyScene();
			// Clearing the flag stops the unlock from repeating every frame while the saved
			// purchase flag stays set.
			hasBought = false;
		}
		
	}
	
	//Buy function
	public void buyLevels () {
		// Needs an active object with this exact name in the scene, because GameObject.Find
		// returns null otherwise; the product id is passed as the message argument.
		GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct", "unlocklevels");
	}
	
	
	//unlock all sections/scenes
	public void alreadyBought(){
		// Sets the same three-panel pattern on each scene and makes each scene's sprite
		// interactive, so the sprite can be clicked to enter.
		unlocks_TopsyTerby_Scene [0].IsVisible = false;
		unlocks_TopsyTerby_Scene[0].IsEnabled = false;
		unlocks_TopsyTerby_Scene[0].IsInteractive = false;
		unlocks_TopsyTerby_Scene [1].IsVisible = false;
		unlocks_TopsyTerby_Scene [2].IsVisible = true;
		activateSceneSprite_TopsyTerby.IsInteractive = true;
		unlocks_Abstracto_Scene[0].IsVisible =false;
		unlocks_Abstracto_Scene[0].IsEnabled = false;
		unlocks_Abstracto_Scene[0].IsInteractive = false;
		unlocks_Abstracto_Scene [1].IsVisible = false;
		unlocks_Abstracto_Scene [2].IsVisible = true;
		activateSceneSprite_Abstracto.IsInteractive = true;
		unlocks_Park_Scene[0].IsVisible =false;
		unlocks_Park_Scene[0].IsEnabled = false;
		unlocks_Park_Scene[0].IsInteractive = false;
		unlocks_Park_Scene [1].IsVisible = false;
		unlocks_Park_Scene [2].IsVisible = true;
		activateSceneSprite_Park.IsInteractive = true;
	}

	//Quick start game
	public void quickStart(){
		// Loads the first stage not finished yet: a stageIs of 3 gives stage 4, at build index 5,
		// since stage N sits at build index N+1; the field stays incremented.
		stage++;
		Application.LoadLevel(stage + 1);
	}

	//Restart game upon win/lose
	public void restart(){
		// A newly unlocked position sends the player to the menu with fadeLevels set; otherwise
		// the current build index is reloaded.
		if(stageManager.newPositionUnlocked == true){
			MenuSwitcher.fadeLevels = true;
			Application.LoadLevel(1);
		}else{
		//Restart level
		Application.LoadLevel(Application.loadedLevel);
		}
	}

	//Go to main game
	public void mainGame()
	{
		Application.LoadLevel(2);
	}
	
	//Go to main menu
	public void mainMenu(){
		// Both branches load the menu; haveFinishedStage only decides whether
		// MenuSwitcher.fadeLevels is set first.
		if(stageManager.haveFinishedStage == true){
			MenuSwitcher.fadeLevels = true;
			Application.LoadLevel(1);
		}else{
		Application.LoadLevel(1);
		}
		
	}
	
	/// <summary>
	/// Loads the menu without touching fadeLevels.
	/// </summary>
	public void mainMenu_WIN(){
		Application.LoadLevel(1);
	}
	
	public void quit(){
		Application.Quit();
	}

	//Next level, go to menu when all levels completed
	public void next(){
		// Loads the next build index, so the stage scenes must sit in consecutive build order;
		// once endedGame is set it goes through mainMenu instead.
		if(endedGame == false){
			
			Application.LoadLevel(Application.loadedLevel + 1);
			
		}else{
		mainMenu();
		}
	}

	//Unlocks parts of Park Scene w/ prefs.
    public void unlockParkScene()
    {
		// Enables one position button per saved count, cumulatively: for example stageParkPos 2
		// enables buttons 0 and 1, and 0 enables none.
		MainParkButton[0].IsEnabled = true;
		MainParkButton[0].IsInteractive = true;

		if(stageParkPos >=1){
		    park_Scene_PosButtons[0].IsEnabled = true;
		}

		if(stageParkPos >=2){
		    park_Scene_PosButtons[1].IsEnabled = true;
		}

		if(stageParkPos >=3){
		    park_Scene_PosButtons[2].IsEnabled = true;
		}

    }

	//Unlocks parts of Abstracto Scene w/ prefs.
    public void unlockAbstractoScene()
    {
        // Same threshold rule as unlockParkScene, using stageAbstractoPos.
        MainAbstractoButton[0].IsEnabled = true;
        MainAbstractoButton[0].IsInteractive = true;

        if (stageAbstractoPos >= 1)
        {
            abstracto_Scene_PosButtons[0].IsEnabled = true;
        }

        if (stageAbstractoPos >= 2)
        {
            abstracto_Scene_PosButtons[1].IsEnabled = true;
        }

        if (stageAbstractoPos >= 3)
        {
            abstracto_Scene_PosButtons[2].IsEnabled = true;
        }

    }

	//Unlocks parts of TopsyTerby Scene w/ prefs.
    public void unlockTopsyTerbyScene()
    {
        // Same threshold rule as unlockParkScene, using stageTopsyTerbyPos.
        MainTopsyTerbyButton[0].IsEnabled = true;
        MainTopsyTerbyButton[0].IsInteractive = true;

        if (stageTopsyTerbyPos >= 1)
        {
            topsyTerby_Scene_PosButtons[0].IsEnabled = true;
        }

        if (stageTopsyTerbyPos >= 2)
        {
            topsyTerby_Scene_PosButtons[1].IsEnabled = true;
        }

        if (stageTopsyTerbyPos >= 3)
        {
            topsyTerby_Scene_PosButtons[2].IsEnabled = true;
        }

    }

	//unlock pose buttons as prefs update
    public void buttonUnlocker()
    {

	    // Re-reads stageIs, so any in-memory change to stage is replaced by the saved value.
	    stage = PlayerPrefs.GetInt ("stageIs");

		//scene 1
        if (stage1Pos >= 0)
        {
            // Uses >= 0 where the purchasable scenes use >= 1, so the first position button of
            // each reached scene is always enabled; a missing key reads as 0.
            scene1_PosButtons[0].IsEnabled = true;
        }
        if (stage1Pos >= 1)
        {
            scene1_PosButtons[1].IsEnabled = true;
        }
        if (stage1Pos >= 2)
        {
            scene1_PosButtons[2].IsEnabled = true;
        }

		//scenes - not -buttons because sprite buttons dont cut off text with sections
        if (stage >= 1)
        {
            // Stage N enables sprite button N-1 and the position buttons of scene N+1, so stage 8
            // reaches scene 9.
            spriteButtons[0].IsEnabled = true;
			spriteButtons[0].IsInteractive = true;

			//scene 2
            if (stage2Pos >= 0)
            {
                scene2_PosButtons[0].IsEnabled = true;
            }
            if (stage2Pos >= 1)
            {
                scene2_PosButtons[1].IsEnabled = true;
            }
            if (stage2Pos >= 2)
            {
                scene2_PosButtons[2].IsEnabled = true;
            }

        }

        // The stage checks are separate ifs, not else-if, so a higher stage also runs every lower
        // block; for example stage 3 enables spriteButtons 0 to 2 and scenes 2 to 4.
        if (stage >= 2)
        {
            spriteButtons[1].IsEnabled = true;
            spriteButtons[1].IsInteractive = true;

			//scene 3
            if (stage3Pos >= 0)
            {
                scene3_PosButtons[0].IsEnabled = true;
            }
            if (stage3Pos >= 1)
            {
                scene3_PosButtons[1].IsEnabled = true;
            }
            if (stage3Pos >= 2)
            {
                scene3_PosButtons[2].IsEnabled = true;
            }

        }

        if (stage >= 3)
        {
            spriteButtons[2].IsEnabled = true;
            spriteButtons[2].IsInteractive = true;

			//scene 4
            if (stage4Pos >= 0)
            {
                scene4_PosButtons[0].IsEnabled = true;
            }
            if (stage4Pos >= 1)
            {
                scene4_PosButtons[1].IsEnabled = true;
            }
            if (stage4Pos >= 2)
            {
                scene4_PosButtons[2].IsEnabled = true;
            }

        }

        if (stage >= 4)
        {
            spriteButtons[3].IsEnabled = true;
            spriteButtons[3].IsInteractive = true;

			//scene 5
            if (stage5Pos >= 0)
            {
                scene5_PosButtons[0].IsEnabled = true;
            }
            if (stage5Pos >= 1)
            {
                scene5_PosButtons[1].IsEnabled = true;
            }
            if (stage5Pos >= 2)
            {
                scene5_PosButtons[2].IsEnabled = true;
            }

        }

        if (stage >= 5)
        {
            spriteButtons[4].IsEnabled = true;
            spriteButtons[4].IsInteractive = true;

			//scene 6
            if (stage6Pos >= 0)
            {
                scene6_PosButtons[0].IsEnabled = true;
            }
            if (stage6Pos >= 1)
            {
                scene6_PosButtons[1].IsEnabled = true;
            }
            if (stage6Pos >= 2)
            {
                scene6_PosButtons[2].IsEnabled = true;
            }

        }

        if (stage >= 6)
        {
            spriteButtons[5].IsEnabled = true;
            spriteButtons[5].IsInteractive = true;

			//scene 7
            if (stage7Pos >= 0)
            {
                scene7_PosButtons[0].IsEnabled = true;
            }
            if (stage7Pos >= 1)
            {
                scene7_PosButtons[1].IsEnabled = true;
            }
            if (stage7Pos >= 2)
            {
                scene7_PosButtons[2].IsEnabled = true;
            }

        }

        if (stage >= 7)
        {
            spriteButtons[6].IsEnabled = true;
            spriteButtons[6].IsInteractive = true;

			//scene 8
            if (stage8Pos >= 0)
            {
                scene8_PosButtons[0].IsEnabled = true;
            }
            if (stage8Pos >= 1)
            {
                scene8_PosButtons[1].IsEnabled = true;
            }
            if (stage8Pos >= 2)
            {
                scene8_PosButtons[2].IsEnabled = true;
            }

        }

        if (stage >= 8)
        {
            spriteButtons[7].IsEnabled = true;
            spriteButtons[7].IsInteractive = true;

			//scene 9
            if (stage9Pos >= 0)
            {
                scene9_PosButtons[0].IsEnabled = true;
            }
            if (stage9Pos >= 1)
            {
                scene9_PosButtons[1].IsEnabled = true;
            }
            if (stage9Pos >= 2)
            {
                scene9_PosButtons[2].IsEnabled = true;
            }

        }
	
	}
	
	//Position modifier - set operator position scene 1
	public void setPosition_1(){
		// Exactly one of the three position flags is set true in both ThrowScript and
		// stageManager, keeping the two classes in agreement.
		ThrowScript.startAtPosition_1 = true;
		ThrowScript.startAtPosition_2 = false;
		ThrowScript.startAtPosition_3 = false;

		stageManager.atPosition_1 = true;
		stageManager.atPosition_2 = false;
		stageManager.atPosition_3 = false;
	}

	//Position modifier - set operator position scene 2
	public void setPosition_2(){
		ThrowScript.startAtPosition_1 = false;
		ThrowScript.startAtPosition_2 = true;
		ThrowScript.startAtPosition_3 = false;

		stageManager.atPosition_1 = false;
		stageManager.atPosition_2 = true;
		stageManager.atPosition_3 = false;
	}

	//Position modifier - set operator position scene 3
	public void setPosition_3(){
		ThrowScript.startAtPosition_1 = false;
		ThrowScript.startAtPosition_2 = false;
		ThrowScript.startAtPosition_3 = true;

		stageManager.atPosition_1 = false;
		stageManager.atPosition_2 = false;
		stageManager.atPosition_3 = true;
	}
	
	
	//Play newly purchased scenes
	public void park_Stage(){
		// Loads by scene name instead of build index, so the scene must be included in the build.
		Application.LoadLevel("Volcano");
	}
	
	public void abstracto2_Stage(){
		Application.LoadLevel("Motherboard");
	}

	public void topsyterby_Stage(){
		Application.LoadLevel("Aztec");
	}

	//Show main seen levels

	public void stage_1x1(){Application.LoadLevel(2);}
	/// <summary>
	/// stage_1xN loads build index N+1, the same stage-to-index offset that quickStart uses.
	/// </summary>
	public void stage_1x2(){Application.LoadLevel(3);}
	public void stage_1x3(){Application.LoadLevel(4);}
	public void stage_1x4(){Application.LoadLevel(5);}
	public void stage_1x5(){Application.LoadLevel(6);}
	public void stage_1x6(){Application.LoadLevel(7);}
	public void stage_1x7(){Application.LoadLevel(8);}
	public void stage_1x8(){Application.LoadLevel(9);}
	public void stage_1x9(){Application.LoadLevel(10);}
	public void stage_1x10(){Application.LoadLevel(11);}
	public void stage_1x11(){Application.LoadLevel(12);}
	public void stage_1x12(){Application.LoadLevel(13);}
	public void stage_1x13(){Application.LoadLevel(14);}
	public void stage_1x14(){Application.LoadLevel(15);}
	public void stage_1x15(){Application.LoadLevel(16);}
	public void stage_1x16(){Application.LoadLevel(17);}
	public void stage_1x17(){Application.LoadLevel(18);}
	public void stage_1x18(){Application.LoadLevel(19);}
	public void stage_1x19(){Application.LoadLevel(20);}
	public void stage_1x20(){Application.LoadLevel(21);}

	//Other Stuff
    public void popTheFruit()
    {
        // Reads the appstore pref for each comparison; if it matches none of the three values, no
        // page is opened.
        if (PlayerPrefs.GetString("appstore") == "google")
        {
            Application.OpenURL("http://ad.apps.fm/tAdzbvHfWbfUFa0YdAM7yq5px440Px0vtrw1ww5B54wOEirOF4GhA0xzyOf9C-Guaz0iC2uIgG0VpPljhZ0fjyfQtohmaGTlNSIJC2q_y3DaFboRWRHHVKAchtu_MVXi");
        }

        if (PlayerPrefs.GetString("appstore") == "amazon")
        {
            Application.OpenURL("http://ad.apps.fm/K8zSIYqk7UZ5BUrhS0CcpKygPLiC0XW2O9vAi1dBvyNSQp8EGqQXVLE51IVGhxK58GtfXUsuVF11Ve5cAR449h0dZNSPcEahbrz1fWSxmoDpJNBUWqCXPTN6Noc5EWLg");
        }

        if (PlayerPrefs.GetString("appstore") == "ios")
        {
            Application.OpenURL("itms://itunes.com/apps/renratix");
        }
    }

    public void galaxyClash()
    {
        if (PlayerPrefs.GetString("appstore") == "google")
        {
            Application.OpenURL("http://ad.apps.fm/hRKzUveqq4jmRpiT7tFgBL1d_qu7-bNA3VwgdIL-vILkl5oMouOk6JlztA33Syc9GaEMgEwoDcJ2BKRb2rsVuvsoCu-8uIi_gWeJoN9jfOqp4ebryzluZBL-HiaExh5mDRD_H5MnWrzb3lUBznZmyg");
        }

        if (PlayerPrefs.GetString("appstore") == "amazon")
        {
            Application.OpenURL("http://ad.apps.fm/lmHogBTGcHO0tSjalCZAwKAJaMCd-LE7RurE87fhvUD1bKK5P95Dyoxs6wvRS4VID2R1mYEOVLx_y8e87R7ylN5msmSevwPD3piuO6gyOhEgrnxw9ya2iSiV5hUiYAsUgsAFDP7GjynYGTCCpintyg");
        }

        if (PlayerPrefs.GetString("appstore") == "ios")
        {
            Application.OpenURL("itms://itunes.com/apps/renratix");
        }
    }

	public void pocketPocker()
	{
		if (PlayerPrefs.GetString("appstore") == "google")
		{
            Application.OpenURL("market://search?q=pub:Example Studio");
		}

		if (PlayerPrefs.GetString("appstore") == "amazon")
		{
            Application.OpenURL("http://ad.apps.fm/vPKBOcuFw3V9DYW0lCftmqygPLiC0XW2O9vAi1dBvyO3TeGRCln2mFQ4As62lZXpPGJAH9qbtuaA3a-n-kccXMNcbLANaP-KX_9kkVo69TMWWI5NEpSFM6mS4bb5e7tr");
		}

		if (PlayerPrefs.GetString("appstore") == "ios")
		{
			Application.OpenURL("itms://itunes.com/apps/renratix");
		}
	}
	
	/// <summary>
	/// Same appstore dispatch as the methods above, with one target per store.
	/// </summary>
	public void MoreGames()
	{
		if (PlayerPrefs.GetString("appstore") == "google")
		{
            Application.OpenURL("market://search?q=pub:Example Studio");
		}

		if (PlayerPrefs.GetString("appstore") == "amazon")
		{
			Application.OpenURL("amzn://apps/android?p=com.example.placeholder");
		}

		if (PlayerPrefs.GetString("appstore") == "ios")
		{
			Application.OpenURL("itms://itunes.com/apps/renratix");
		}
	}
	
	//IAB restock
	public void RestorePurchases()
	{
		// Like buyLevels, it needs the IAPPersistentObject to be found by name.
		GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToRestorePurchases");
	}
	
}
