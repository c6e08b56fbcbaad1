/*
 * Runs one throw round. A start position is chosen, either from the static flags in Start or by a
 * Position_ method, which marks that guy and, two seconds later, shows the slider and button
 * through idle. Update swings the two power values between 0 and 6500, copies them into the
 * sliders and refreshes the pain counters. starter launches each selected body with those powers.
 * reachedGoal and failed end the round a single time and hide the bodies, and Update then shows
 * the win or game-over panel. pain is a static total fed by addPain.
 */
using UnityEngine;
public class ThrowScript : MonoBehaviour
{
	/// <summary>
	/// Read in Start to pick the starting position; being static, they keep their values across
	/// scene loads.
	/// </summary>
	public static bool startAtPosition_1 = false;

	public static bool startAtPosition_2 = false;

	public static bool startAtPosition_3 = false;

	public bool hasStarted = false;

	public bool goalReached = false;

	public bool hasFailed = false;

	public bool heightStop = false;

	public bool fwdStop = false;

	public bool fwdSlider = false;

	public bool up = false;

	public bool down = false;

	public bool hasWon = false;

	public bool posSelected = false;

	public GameObject fallGuyRoot1;

	public GameObject fallGuyRoot2;

	public GameObject fallGuyRoot3;

	public GameObject intro_Guy1;

	public GameObject intro_Guy2;

	public GameObject intro_Guy3;

	public GameObject fallGuy1;

	public GameObject fallGuy2;

	public GameObject fallGuy3;

	public GameObject startCam;

	public GameObject mainCam;

	public GameObject position1;

	public GameObject position2;

	public GameObject position3;

	public float upPower = 150f;

	public float fwdPower = 0f;

	public float upSliderSpeed = 1f;

	public Vector3 velocity;

	/// <summary>
	/// Running total shared by every instance and fed through addPain; Start sets it back to zero
	/// each time the scene starts.
	/// </summary>
	public static float pain;

	public int painInt;

	public dfLabel painCounter;

	public dfLabel painGO_Counter;

	public dfLabel painWIN_Counter;

	public dfPanel winPanel;

	public dfPanel goPanel;

	public dfButton firstButton;

	public dfButton skipBtn;

	public dfTweenVector3 TopTween, BottomTween;
	public dfSlider upSlider;

	public dfSlider leftSlider;
	public AudioClip throwSound;
	public AudioClip PressedSound, PressedSound2;
	public Animator anim_Intro_Player1,anim_Intro_Player2,anim_Intro_Player3;

	public bool guy1 = false;

	public bool guy2 = false;

	public bool guy3 = false;
	// Use this for initialization
	void Start()
	{
		pain = 0f;
		if (startAtPosition_1)
		{
			Position_1();
		}

		if (startAtPosition_2)
		{
			Position_2();
		}

		if (startAtPosition_3)
		{
			Position_3();
		}



	}

	// Update is called once per frame
	void Update()
	{
		// The sliders only show the power values; they are written each frame and never read back.
		leftSlider.Value = fwdPower;
		upSlider.Value = upPower;
		velocity = fallGuyRoot1.GetComponent<Rigidbody>().velocity;
		// While heightStop is false, fwdPower swings back and forth: up adds upSliderSpeed per
		// second until 6500 switches to down, and down subtracts until 0 switches back. Example:
		// at speed 1000, going from 0 to 6500 takes 6.5 seconds.
		if (heightStop == false)
		{
			if (up == true)
			{
				fwdPower += upSliderSpeed * Time.deltaTime;
				if (fwdPower >= 6500f)
				{
					up = false;
					down = true;
				}
			}
			if (down == true)
			{
				fwdPower -= upSliderSpeed * Time.deltaTime;
				if (fwdPower <= 0f)
				{
					up = true;
					down = false;
				}
			}
		}
		// upPower swings the same way, but only while fwdStop is true; both swings share the up
		// and down direction flags.
		if (fwdStop == true)
		{
			if (up == true)
			{
				upPower += upSliderSpeed * Time.deltaTime;
				if (upPower >= 6500f)
				{
					up = false;
					down = true;
				}
			}
			if (down == true)
			{
				upPower -= upSliderSpeed * Time.deltaTime;
				if (upPower <= 0f)
				{
					up = true;
					down = false;
				}
			}
		}
		// The counter text stops changing once the round ends, so the win and game-over labels
		// keep the last value. The goal shown follows the start flag that is set; if several are
		// set, the last one written stays.
		if (goalReached == false && hasFailed == false)
		{
			painInt = (int)pain;
			if (startAtPosition_1)
			{
				painCounter.Text = painInt.ToString() + " / " + stageManager.stageGoal_;
				painWIN_Counter.Text = painInt.ToString() + " / " + stageManager.stageGoal_;
				painGO_Counter.Text = painInt.ToString() + " / " + stageManager.stageGoal_;
			}
			if (startAtPosition_2)
			{
				painCounter.Text = painInt.ToString() + " / " + stageManager.stageGoal2_;
				painWIN_Counter.Text = painInt.ToString() + " / " + stageManager.stageGoal2_;
				painGO_Counter.Text = painInt.ToString() + " / " + stageManager.stageGoal2_;
			}
			if (startAtPosition_3)
			{
				painCounter.Text = painInt.ToString() + " / " + stageManager.stageGoal3_;
				painWIN_Counter.Text = painInt.ToString() + " / " + stageManager.stageGoal3_;
				painGO_Counter.Text = painInt.ToString() + " / " + stageManager.stageGoal3_;
			}
		}
		// hasWon limits this to the first frame after the goal, so the panel is shown and gets one
		// opacity step.
		if (goalReached == true && hasWon == false)
		{
			hasWon = true;
			winPanel.IsVisible = true;
			winPanel.Opacity += 0.5f * Time.deltaTime;
		}
		// This runs on every frame while failed, so the opacity grows by 0.5 per second.
		if (hasFailed == true)
		{
			goPanel.IsVisible = true;
			goPanel.Opacity += 0.5f * Time.deltaTime;
		}
		// posSelected is cleared at once, so each selection schedules idle a single time, two
		// seconds later.
		if (posSelected == true)
		{
			posSelected = false;
			Invoke("idle", 2f);
		}
		// Holding N loads the next scene in build order.
		if (Input.GetKey(KeyCode.N))
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}

	}

	/// <summary>
	/// For each selected guy, the body is activated and unparented so it moves in world space, the
	/// intro model is hidden, and two relative forces are applied from the current power values.
	/// </summary>
	public void starter()
	{
		hasStarted = true;
		if(guy1)
	{
		fallGuy1.SetActive(true);
		fallGuy1.transform.parent = null;
		intro_Guy1.SetActive(false);
		// fwdPower pushes along the body's local down axis and upPower along its local forward
		// axis.
		fallGuyRoot1.GetComponent<Rigidbody>().AddRelativeForce(-Vector3.up * fwdPower);
		fallGuyRoot1.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * upPower);
	}

		if(guy2)
		{
			fallGuy2.SetActive(true);
			fallGuy2.transform.parent = null;
			intro_Guy2.SetActive(false);
			fallGuyRoot2.GetComponent<Rigidbody>().AddRelativeForce(-Vector3.up * fwdPower);
			fallGuyRoot2.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * upPower);
		}

		if(guy3)
		{
			fallGuy3.SetActive(true);
			fallGuy3.transform.parent = null;
			intro_Guy3.SetActive(false);
			fallGuyRoot3.GetComponent<Rigidbody>().AddRelativeForce(-Vector3.up * fwdPower);
			fallGuyRoot3.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * upPower);
		}

		AudioSource.PlayClipAtPoint(throwSound, transform.position);
		showSkipBtn();
		SendMessageUpwards("starting");
	}

	public void idle()
	{
		if(guy1)
		{
			anim_Intro_Player1.SetTrigger("Idle");
		}
		if(guy2)
		{
			anim_Intro_Player2.SetTrigger("Idle");
		}
		if(guy3)
		{
			anim_Intro_Player3.SetTrigger("Idle");
		}
		upSlider.IsVisible = true;
		firstButton.IsVisible = true;
	}

	public void reachedGoal()
	{
		// The guard means only the first goal report sends panelOn and hides the bodies.
		if (goalReached == false)
		{
			goalReached = true;
			winPanel.SendMessage("panelOn");
			if(guy1)
			{
				fallGuy1.SetActive(false);
			}
			if(guy2)
			{
				fallGuy2.SetActive(false);
			}
			if(guy3)
			{
				fallGuy3.SetActive(false);
			}
		}
	}

	public void failed()
	{
		if (hasFailed == false)
		{
			hasFailed = true;
			if(guy1)
			{
				fallGuy1.SetActive(false);
			}
			if(guy2)
			{
				fallGuy2.SetActive(false);
			}
			if(guy3)
			{
				fallGuy3.SetActive(false);
			}
		}
	}

	public void showSkipBtn()
	{
		skipBtn.IsVisible = true;
	}

	public void setHeight()
	{
		heightStop = true;
		AudioSource.PlayClipAtPoint(PressedSound, transform.position);
	}

	public void setFwd()
	{
		fwdStop = false;
		AudioSource.PlayClipAtPoint(PressedSound,transform.position);
	}

	public void jumper()
	{
		starter();
		AudioSource.PlayClipAtPoint(PressedSound2, transform.position);
	}

	public void skipLevel()
	{
		// A skip counts as a win when pain has reached the goal of the active position; otherwise
		// the current scene reloads. Example: with goal 500 and pain 620 at position 2, the win
		// panel is shown.
		if(pain >= stageManager.stageGoal_ && startAtPosition_1)
		{
			SendMessageUpwards("hasSkipped");
			hasWon = true;
			winPanel.IsVisible = true;
		}
		else if(pain >= stageManager.stageGoal2_ && startAtPosition_2)
		{
			hasWon = true;
			winPanel.IsVisible = true;
			SendMessageUpwards("hasSkipped");
		}
		else if(pain >= stageManager.stageGoal3_ && startAtPosition_3)
		{
			hasWon = true;
			winPanel.IsVisible = true;
			SendMessageUpwards("hasSkipped");
		}
		else
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public void MainMenu()
	{
		MenuSwitcher.fadeLevels = true;
		Application.LoadLevel(1);

	}

	/// <summary>
	/// Static, so any script can add to the shared total without a reference to this component.
	/// </summary>
	public static void addPain(float pn)  
	{

		pain += pn;
	}

	/// <summary>
	/// Shared step of each Position_ method: it hides the main camera, plays both tweens and sets
	/// posSelected so that Update schedules idle.
	/// </summary>
	public void haveSelectedPosition()
	{
		posSelected = true;
		mainCam.SetActive(false);
		TopTween.Play();
		BottomTween.Play();
		SendMessageUpwards("endStart");
	}

	public void Position_1()
	{
		// The guy flag is set first, so that idle, when it runs later, fires the matching
		// animator.
		guy1 = true;
		haveSelectedPosition();
		position1.SetActive(true);
	}

	public void Position_2()
	{
		guy2 = true;
		haveSelectedPosition();
		position2.SetActive(true);
	}

	public void Position_3()
	{
		guy3 = true;
		haveSelectedPosition();
		position3.SetActive(true);
	}
}
