/*
 * Runs one round of a scoring stage in Unity. Start resets the round flags, plays the intro label,
 * works out the stage number from the scene index, reads the saved position for this stage from
 * PlayerPrefs, enables the unlocked position buttons and writes the goal text. Each frame, Update
 * shows the stored high score. Once `ended` is set, for example by hasSkipped, Update runs a
 * single end-of-round pass: it saves a new high score, checks the goal for the active position
 * and, when the goal is met, calls levelPositions to save progress. Round state moves to other
 * objects through static flags and SendMessageUpwards.
 */
using UnityEngine;

public class stageManager : MonoBehaviour {

	public bool started;
	public bool ended;
	/// <summary>
	/// Static, so the value outlives this component and is seen by every instance; starting()
	/// clears it at the beginning of each round.
	/// </summary>
	public static bool haveFinishedStage;
	public static bool newPositionUnlocked;
	/// <summary>
	/// Scene build index minus one, set in Start, so scene index 3 gives stage 2 and the key
	/// "Level_Position_2". Named scenes use their own keys instead.
	/// </summary>
	public int currentStage;
	
	public int stageGoal;
	public int stageGoal2;
	public int stageGoal3;
	
	
	/// <summary>
	/// Copies of the inspector goals, made in Start so they can be read without a reference to this
	/// component.
	/// </summary>
	public static int stageGoal_;
	public static int stageGoal2_;
	public static int stageGoal3_;
	
	
	/// <summary>
	/// Score for the round, copied each frame from ThrowScript.pain and cut to an int.
	/// </summary>
	public int currentPain;
	public int highScore;
	/// <summary>
	/// Saved position value for this stage, read once in Start.
	/// </summary>
	public int lvlPos;
	public dfLabel timerCounter;
	public dfLabel goalCounter;
	public dfLabel goalCounter2;

	public dfLabel startLabel;
	public dfLabel newLevelLabel;
	public dfLabel newPositionLabel;
	public dfLabel retry_Next_ButtonLabel;

	public dfTweenVector3 startLabelVec;
	public dfPanel startPanel;
	
	public dfTextureSprite recordStar;
	
	/// <summary>
	/// Makes sure the end-of-round block in Update runs only once per round.
	/// </summary>
	public bool hasReached;
	public bool hasReached1;
	
	/// <summary>
	/// Only read here, never set, so the values must come from elsewhere before Start and Update
	/// use them.
	/// </summary>
	public static bool atPosition_1;
	public static bool atPosition_2;
	public static bool atPosition_3;

	public AudioClip winSound;
	public AudioClip GOSound;
	
	/// <summary>
	/// While true, Update fades startLabel out. fadeStartLabel sets it four seconds after Start.
	/// </summary>
	public bool startfade;
	
	/// <summary>
	/// GetLevelPositions indexes elements 0 and 1, so the array needs at least two buttons.
	/// </summary>
	public dfButton[] posButtons;
	
	/// <summary>
	/// Target of the "ShowChartboostAd" message in levelPositions. It is looked up by name in
	/// Start, so it stays null if no object has that name.
	/// </summary>
	public GameObject chartboost;

	
	void Start(){
	
		// Resets the static flags before anything else reads them, because statics keep last
		// round's values across scene loads.
		starting();
		endStart();
		highScore = PlayerPrefs.GetInt("highScore"); 
		chartboost = GameObject.Find("ChartboostPersistentObject");
		
		
		
		stageGoal_ = stageGoal;
		stageGoal2_ = stageGoal2;
		stageGoal3_ = stageGoal3;


		
		// The stage number comes from the scene's build order, so moving scenes in the build list
		// changes which PlayerPrefs keys are used.
		currentStage = Application.loadedLevel; 
		currentStage -=1;
		if(currentStage == 1)
		{
			lvlPos = PlayerPrefs.GetInt("Level_Position_1");// Get the current Level positon
		}	
		if(currentStage == 2)
		{
			lvlPos = PlayerPrefs.GetInt("Level_Position_2");// Get the current Level positon
		}	
		if(currentStage == 3)
		{
			lvlPos = PlayerPrefs.GetInt("Level_Position_3");// Get the current Level positon
		}	
		if(currentStage == 4)
		{
			lvlPos = PlayerPrefs.GetInt("Level_Position_4");// Get the current Level positon
		}	
		if(currentStage == 5)
		{
			lvlPos = PlayerPrefs.GetInt("Level_Position_5");// Get the current Level positon
		}	
		if(currentStage == 6)
		{
			lvlPos = PlayerPrefs.GetInt("Level_Position_6");// Get the current Level positon
		}	
		if(currentStage == 7)
		{
			lvlPos = PlayerPrefs.GetInt("Level_Position_7");// Get the current Level positon
		}	
		if(currentStage == 8)
		{
			lvlPos = PlayerPrefs.GetInt("Level_Position_8");// Get the current Level positon
		}	
		if(currentStage == 9)
		{
			lvlPos = PlayerPrefs.GetInt("Level_Position_9");// Get the current Level positon
		}		
		// Checked after the numbered stages, so a scene with one of these three names uses its
		// named key even if its index also matched a stage number.
		if(Application.loadedLevelName == "Volcano")
		{
			lvlPos = PlayerPrefs.GetInt("Park_Level_Position");// Get the current Level positon
		}	
		if(Application.loadedLevelName == "MotherBoard")
		{
			lvlPos = PlayerPrefs.GetInt("Abstracto_Level_Position");// Get the current Level positon
		}			
		if(Application.loadedLevelName == "Aztec")
		{
			lvlPos = PlayerPrefs.GetInt("TopsyTerby_Level_Position");// Get the current Level positon
		}
		
		// Must run after lvlPos and currentStage are set, because it branches on the same stage
		// and scene checks.
		GetLevelPositions();
		
		// These checks are not exclusive, so if more than one position flag is true, the later
		// one's text wins.
		if(atPosition_1)
		{ startLabel.Text = "Get " + stageGoal + " points to unlock next position";}
		
		if(atPosition_2)
		{ startLabel.Text = "Get " + stageGoal2 + " points to unlock next position";}
		
		// The three named scenes are excluded from "next stage" wording because finishing position
		// 3 there does not set haveFinishedStage.
		if(atPosition_3)
		{   if(Application.loadedLevelName != "Volcano" && Application.loadedLevelName != "MotherBoard"
			 && Application.loadedLevelName != "Aztec")
			{startLabel.Text = "Get " + stageGoal3 + " points to unlock next stage";}
			else
				startLabel.Text = "Get " + stageGoal3 + " points";
			
		}
	}

	void Update(){
		// Read again every frame, so a high score saved during the end pass shows on the counters
		// from the next frame on.
		highScore = PlayerPrefs.GetInt("highScore"); // Getting the current highscore.
		currentPain = (int)ThrowScript.pain; // Getting the current score.
		
		goalCounter.Text = highScore.ToString();
		goalCounter2.Text = highScore.ToString();
		
		if(haveFinishedStage)
		newLevelLabel.IsVisible = true;
		
		if(newPositionUnlocked)
		newPositionLabel.IsVisible = true;
		
		// Loses 0.5 opacity per second, so a fully opaque label takes two seconds to vanish. The
		// next line clamps at zero and stops the fade.
		if(startfade){startLabel.Opacity -= 0.5f * Time.deltaTime;}
		if(startLabel.Opacity <= 0){startfade = false; startLabel.Opacity = 0;}
		
		
		
		
		// Runs once after `ended` is set, because hasReached is set inside and starting() only
		// clears it in Start.
		if(ended && hasReached == false )
		{
			started = false;
			// Sent whether or not the goal was met. It reaches this object and its parents, and it
			// is sent again below when a goal is met.
			SendMessageUpwards("reachedGoal"); // happens when you reach the goal the game will stop.
			
			AudioSource.PlayClipAtPoint(winSound, transform.position); // Play a nice letter sound.
			
			hasReached = true; // so this wont run more than onece.

			
			// Equality counts as a record, so matching the stored high score also shows the star.
			if(currentPain >= highScore) // if the current score is Greater then the current high score.
			{
				PlayerPrefs.SetInt("highScore", currentPain); // Change the current high score to equal the current score.
				recordStar.IsVisible = true;
			}
			
			
			
			
			// BUNCH OF IF STATEMENTS TO SEE WICH ONE IS TRUE AND TO WHACH ONE SHOULD BE RUM
			// EXAMPELS lvl 1 pos1 and lv1 pos2 etc........ and witch levels and positions are open and closed
			
			if(atPosition_1 && currentPain >= stageGoal)
			{
				SendMessageUpwards("reachedGoal");
				newPositionUnlocked = true;
				retry_Next_ButtonLabel.Text = "Next";
				levelPositions();
				// Returning skips the position 3 check, so only one position is saved per pass.
				return;
			}
			else if(atPosition_2){
				
				print("inside positio 2 ");
				
				if(currentPain >= stageGoal2){
				
				SendMessageUpwards("reachedGoal");
				retry_Next_ButtonLabel.Text = "Next";
				newPositionUnlocked = true;
				
				levelPositions();
				return;
				}
				
			}
			// Tested even after the position 2 branch, so when both flags are true, position 3 can
			// also save progress.
			if(atPosition_3 && currentPain >= stageGoal3)
			{
				SendMessageUpwards("reachedGoal");
				retry_Next_ButtonLabel.Text = "Next";
				newPositionUnlocked = true;
				
				levelPositions();
				
				// Only numbered stages mark the whole stage as finished. The three named scenes
				// record completion with their own keys in levelPositions.
				if(Application.loadedLevelName != "Volcano" && Application.loadedLevelName != "MotherBoard"
				 && Application.loadedLevelName != "Aztec")
				haveFinishedStage = true;
				
			}
			
			// End of Level Positions.
			


		}
	}

	/// <summary>
	/// Clears the per-round and static flags. Start calls it first so the new round does not
	/// inherit earlier results.
	/// </summary>
	void starting(){
		started = true; 
		haveFinishedStage = false;
		newPositionUnlocked = false;
		hasReached = false; // So the goal messages wont keep appearing
		
		
	}
	
	
	/// <summary>
	/// Saves progress for the position just beaten and sends "ShowChartboostAd" to the chartboost
	/// object in every matching branch. The stored value only increases: for a numbered stage,
	/// finishing position 1 raises a value of 0 or less to 1, and position 2 raises 1 or less to 2.
	/// </summary>
	void levelPositions()
	{
		if(currentStage == 1)
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Level_Position_1")<=0){
				PlayerPrefs.SetInt("Level_Position_1",1); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");

			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Level_Position_1")<=1){
				PlayerPrefs.SetInt("Level_Position_1",2);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			// Position 3 of a numbered stage writes its stage number to "stageIs" instead of
			// changing the position key.
			if(atPosition_3){PlayerPrefs.SetInt("stageIs", 1);chartboost.SendMessage("ShowChartboostAd");} // Unlock Next level
			
		}		
		
		if(currentStage == 2)
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Level_Position_2")<=0){
				PlayerPrefs.SetInt("Level_Position_2",1); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Level_Position_2")<=1){
				PlayerPrefs.SetInt("Level_Position_2",2);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3){PlayerPrefs.SetInt("stageIs", 2);chartboost.SendMessage("ShowChartboostAd");} // Unlock Next level
		}		
		
		if(currentStage == 3)
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Level_Position_3")<=0){
				PlayerPrefs.SetInt("Level_Position_3",1); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Level_Position_3")<=1){
				PlayerPrefs.SetInt("Level_Position_3",2);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3){PlayerPrefs.SetInt("stageIs", 3);chartboost.SendMessage("ShowChartboostAd");} // Unlock Next level
		}		
	
		if(currentStage == 4)
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Level_Position_4")<=0){
				PlayerPrefs.SetInt("Level_Position_4",1); // just for the fun of it.
		}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Level_Position_4")<=1){
				PlayerPrefs.SetInt("Level_Position_4",2);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3){PlayerPrefs.SetInt("stageIs", 4);chartboost.SendMessage("ShowChartboostAd");} // Unlock Next level
		}		
		if(currentStage == 5)
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Level_Position_5")<=0){
				PlayerPrefs.SetInt("Level_Position_5",1); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Level_Position_5")<=1){
				PlayerPrefs.SetInt("Level_Position_5",2);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3){PlayerPrefs.SetInt("stageIs", 5);chartboost.SendMessage("ShowChartboostAd");} // Unlock Next level
		}
		if(currentStage == 6)
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Level_Position_6")<=0){
				PlayerPrefs.SetInt("Level_Position_6",1); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Level_Position_6")<=1){
				PlayerPrefs.SetInt("Level_Position_6",2);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3){PlayerPrefs.SetInt("stageIs", 6);chartboost.SendMessage("ShowChartboostAd");} // Unlock Next level
		}
		if(currentStage == 7)
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Level_Position_7")<=0){
				PlayerPrefs.SetInt("Level_Position_7",1); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Level_Position_7")<=1){
				PlayerPrefs.SetInt("Level_Position_7",2);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3){PlayerPrefs.SetInt("stageIs", 7);chartboost.SendMessage("ShowChartboostAd");} // Unlock Next level
		}
		if(currentStage == 8)
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Level_Position_8")<=0){
				PlayerPrefs.SetInt("Level_Position_8",1); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Level_Position_8")<=1){
				PlayerPrefs.SetInt("Level_Position_8",2);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3){PlayerPrefs.SetInt("stageIs", 8);chartboost.SendMessage("ShowChartboostAd");} // Unlock Next level
		}		
		if(currentStage == 9)
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Level_Position_9")<=0){
				PlayerPrefs.SetInt("Level_Position_9",1);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Level_Position_9")<=1){
				PlayerPrefs.SetInt("Level_Position_9",2);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3){PlayerPrefs.SetInt("stageIs", 9);chartboost.SendMessage("ShowChartboostAd");} // Unlock Next level
		}
		// Named scenes count one step higher: position 1 raises the value to 2 and position 2
		// raises it to 3. Position 3 opens the next named scene's key at 1 and sets a done flag.
		if(Application.loadedLevelName == "Volcano")
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Park_Level_Position")<=1){
				PlayerPrefs.SetInt("Park_Level_Position",2); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{	
				if(PlayerPrefs.GetInt("Park_Level_Position")<=2){
				PlayerPrefs.SetInt("Park_Level_Position",3);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3)
			{
				PlayerPrefs.SetInt("Abstracto_Level_Position",1); // Next level position 1
				PlayerPrefs.SetInt("ParkStageIsDone", 1); // So the player wont be going back and forth. If the want to play the game.
				chartboost.SendMessage("ShowChartboostAd");
			}
		}		
		if(Application.loadedLevelName == "MotherBoard")
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("Abstracto_Level_Position")<=1){
				PlayerPrefs.SetInt("Abstracto_Level_Position",2); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("Abstracto_Level_Position")<=2){
				PlayerPrefs.SetInt("Abstracto_Level_Position",3);
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_3)
			{
				PlayerPrefs.SetInt("TopsyTerby_Level_Position",1);
				PlayerPrefs.SetInt("Abstracto2StageIsDone",1);
				chartboost.SendMessage("ShowChartboostAd");
			}
		}
		if(Application.loadedLevelName == "Aztec")
		{
			if(atPosition_1)
			{
				if(PlayerPrefs.GetInt("TopsyTerby_Level_Position")<=1){
				PlayerPrefs.SetInt("TopsyTerby_Level_Position",2); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			if(atPosition_2)
			{
				if(PlayerPrefs.GetInt("TopsyTerby_Level_Position")<=2){
				PlayerPrefs.SetInt("TopsyTerby_Level_Position",3); // just for the fun of it.
				}
				chartboost.SendMessage("ShowChartboostAd");
			}
			// The last named scene only sets its done flag and opens no further key.
			if(atPosition_3)
			{
				PlayerPrefs.SetInt("TopsyTerbyStageIsDone",1);
				chartboost.SendMessage("ShowChartboostAd");
			}
		}
	}
	
		/// <summary>
		/// Turns the stored position value into enabled buttons: 1 or more enables the first button
		/// and 2 or more the second. An unset key reads as 0, so neither is enabled. With the
		/// higher values the named scenes save, both are enabled after position 1 is beaten there.
		/// </summary>
		void GetLevelPositions(){
		if(currentStage == 1)
		{
			if(PlayerPrefs.GetInt("Level_Position_1")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Level_Position_1")>=2)
			{posButtons[1].IsEnabled = true;}
		}		
		
		if(currentStage == 2)
		{
			if(PlayerPrefs.GetInt("Level_Position_2")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Level_Position_2")>=2)
			{posButtons[1].IsEnabled = true;}
		}		
		
		if(currentStage == 3)
		{
			if(PlayerPrefs.GetInt("Level_Position_3")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Level_Position_3")>=2)
			{posButtons[1].IsEnabled = true;}
		}		
	
		if(currentStage == 4)
		{
			if(PlayerPrefs.GetInt("Level_Position_4")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Level_Position_4")>=2)
			{posButtons[1].IsEnabled = true;}
		}		
		if(currentStage == 5)
		{
			if(PlayerPrefs.GetInt("Level_Position_5")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Level_Position_5")>=2)
			{posButtons[1].IsEnabled = true;}
		}
		if(currentStage == 6)
		{
			if(PlayerPrefs.GetInt("Level_Position_6")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Level_Position_6")>=2)
			{posButtons[1].IsEnabled = true;}
		}
		if(currentStage == 7)
		{
			if(PlayerPrefs.GetInt("Level_Position_7")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Level_Position_7")>=2)
			{posButtons[1].IsEnabled = true;}
		}
		if(currentStage == 8)
		{
			if(PlayerPrefs.GetInt("Level_Position_8")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Level_Position_8")>=2)
			{posButtons[1].IsEnabled = true;}
		}		
		
		if(currentStage == 9)
		{
			if(PlayerPrefs.GetInt("Level_Position_9")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Level_Position_9")>=2)
			{posButtons[1].IsEnabled = true;}
		}		
		if(Application.loadedLevelName == "Volcano")
		{
			if(PlayerPrefs.GetInt("Park_Level_Position")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Park_Level_Position")>=2)
			{posButtons[1].IsEnabled = true;}
		}		
		if(Application.loadedLevelName == "MotherBoard")
		{
			if(PlayerPrefs.GetInt("Abstracto_Level_Position")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("Abstracto_Level_Position")>=2)
			{posButtons[1].IsEnabled = true;}
		}
		if(Application.loadedLevelName == "Aztec")
		{
			if(PlayerPrefs.GetInt("TopsyTerby_Level_Position")>=1)
			{posButtons[0].IsEnabled = true;}
			if(PlayerPrefs.GetInt("TopsyTerby_Level_Position")>=2)
			{posButtons[1].IsEnabled = true;}
		}
		}
	
	/// <summary>
	/// Sets `ended`, so the next Update runs the end-of-round pass, including the high score check
	/// and goal check.
	/// </summary>
	public void hasSkipped(){
		ended = true;
	}
	
	void fadeStartLabel(){
		
		startfade = true;
	}
	
	/// <summary>
	/// Invoke calls methods by their string names, so renaming startEnd or fadeStartLabel breaks
	/// these calls without a compile error. The panel hides after one second and the label fades
	/// after four.
	/// </summary>
	void endStart(){
		
		startLabelVec.Play();
		
		Invoke("startEnd",1f);
		Invoke("fadeStartLabel",4);
	}
	
	/// <summary>
	/// Hides the start panel and clears `started`, which starting() had set.
	/// </summary>
	void startEnd(){
		
		started = false;
		startPanel.SendToBack();
		startPanel.IsVisible = false;
		
	}
	
	
	
}
