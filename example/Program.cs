// The host's part, as Unity's player and the game's scenes would do it: the build list, each scene
// laid out in code, and the player's input read as typed commands (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Game
{
	/// <summary>
	/// Holds 25 scenes by build index: 0 is start, 1 is menu, 2 to 21 are stage1 to stage20, and 22
	/// to 24 are the named scenes. Stage relies on 21 being the last numbered stage.
	/// </summary>
	public static readonly string[] buildList = new[] { "start", "menu" }
		.Concat(Enumerable.Range(1, 20).Select(n => "stage" + n))
		.Concat(new[] { "Volcano", "MotherBoard", "Aztec" }).ToArray();

	/// <summary>The store setting of the start scene's start component.</summary>
	public static string store = "google";

	/// <summary>
	/// One frame at 60 a second. The engine runs FixedUpdate once per 0.02 s of game time, so 60
	/// frames give about 50 FixedUpdate calls.
	/// </summary>
	const float frame = 1f / 60f;

	/// <summary>
	/// The game moves only when a command steps frames, and the end of input ends the run.
	/// </summary>
	public static void Main()
	{
		Begin();
		string line;
		while ((line = Console.ReadLine()) != null)
			Do(line);
	}

	/// <summary>Starts at build index 0, which hands over to the menu.</summary>
	public static void Begin()
	{
		// The first frame lays out scene 0, whose startScript.Start asks for build index 1. That
		// load is only queued, so the second frame is needed to replace the start scene with the
		// menu.
		Engine.Begin(buildList, Layout);
		Engine.Frame(frame);
		Engine.Frame(frame);
	}

	public static void Do(string line)
	{
		// Runs of spaces are dropped, so a blank line has no words and falls to the empty case.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length == 0 ? "" : w[0])
			{
				case "": break;
				case "click": Click(w[1]); break;
				case "wait":
					// Seconds times 60, rounded: "wait 0.5" steps 30 frames, and zero or a
					// negative number steps none.
					for (int i = (int)Math.Round(Number(w[1]) * 60); i > 0; i--)
						Engine.Frame(frame);
					break;
				// The key counts as held and pressed for exactly the one frame stepped here, since
				// each frame ends by clearing that input.
				case "key":
					KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), w[1]);
					Input.held.Add(key);
					Input.pressed.Add(key);
					Engine.Frame(frame);
					break;
				// Down and up land in two separate frames, so a script sees a press and then a
				// release.
				case "mouse":
					Input.buttonsDown.Add(int.Parse(w[1]));
					Engine.Frame(frame);
					Input.buttonsUp.Add(int.Parse(w[1]));
					Engine.Frame(frame);
					break;
				// Every word between the command and the last one forms the axis name, so "axis
				// Mouse X 0.3" sets "Mouse X" to 0.3. The value stays until it is set again.
				case "axis": Input.axes[string.Join(" ", w, 1, w.Length - 2)] = Number(w[w.Length - 1]); break;
				// The pointer stays where it is set; no frame is stepped.
				case "pointer": Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0); break;
				// Both sides receive OnCollisionEnter in the physics slot of one frame, after
				// FixedUpdate and before Update. Each sees the other's collider and a z velocity
				// of opposite sign whose magnitude is the speed given.
				case "hit":
					GameObject a = Named(w[1]), b = Named(w[2]);
					float speed = Number(w[3]);
					Engine.Frame(frame, () =>
					{
						Engine.Send(new[] { a }, "OnCollisionEnter", new Collision { collider = b.GetComponent<Collider>(), gameObject = b, relativeVelocity = new Vector3(0, 0, speed) });
						Engine.Send(new[] { b }, "OnCollisionEnter", new Collision { collider = a.GetComponent<Collider>(), gameObject = a, relativeVelocity = new Vector3(0, 0, -speed) });
					});
					break;
				// Only the trigger object is told; the other object gets no message.
				case "enter":
					GameObject trigger = Named(w[1]), other = Named(w[2]);
					Engine.Frame(frame, () => Engine.Send(new[] { trigger }, "OnTriggerEnter", other.GetComponent<Collider>()));
					break;
				// Sets the position outright and nothing collides on the way, so contacts must be
				// sent with hit or enter.
				case "move": Named(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
				case "show":
					if (w.Length > 1)
						ShowObject(Named(w[1]));
					else
						Show();
					break;
				default: Console.WriteLine("unknown command: " + line); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException)
		{
			Console.WriteLine("cannot read: " + line);
		}
		catch (NullReferenceException)
		{
			Console.WriteLine("no such object: " + line);
		}
	}

	static float Number(string text)
	{
		// Invariant culture, so "0.5" reads the same whatever the machine's locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Named(string name)
	{
		// Matches inactive objects too, unlike GameObject.Find. The first of several objects with
		// the same name wins, and no match gives null.
		return Engine.Objects.FirstOrDefault(o => o.name == name);
	}

	/// <summary>A UI press: calls the public method on every component that has one, or turns on
	/// a public bool of that name (an inspector toggle).</summary>
	static void Click(string name)
	{
		// Inactive objects can't be clicked.
		GameObject[] live = Engine.Objects.Where(o => o.activeInHierarchy).ToArray();
		// GetMethod without binding flags finds only public methods. Send then calls the name on
		// every component of each matching object, whatever its access.
		GameObject[] buttons = live.Where(o => o.GetComponents<MonoBehaviour>().Any(c => c.GetType().GetMethod(name, Type.EmptyTypes) != null)).ToArray();
		if (buttons.Length > 0)
			Engine.Send(buttons, name, null);
		else
		{
			// Reached only when no public method of that name exists. Every active component with
			// a public bool field of that name is set to true, never back to false.
			var toggles = live.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(c => c.GetType().GetField(name)?.FieldType == typeof(bool)).ToArray();
			foreach (MonoBehaviour c in toggles)
				c.GetType().GetField(name).SetValue(c, true);
			if (toggles.Length == 0)
				Console.WriteLine("nothing to click: " + name);
		}
	}

	static void ShowObject(GameObject one)
	{
		// The test goes through Object's bool conversion, so a missing or destroyed Rigidbody
		// leaves out the velocity.
		Rigidbody body = one.GetComponent<Rigidbody>();
		Console.WriteLine(one.name + (one.activeInHierarchy ? "" : " (inactive)") + ": position " + one.transform.position
			+ " rotation " + one.transform.localEulerAngles + (body ? " velocity " + body.velocity : ""));
	}

	static void Show()
	{
		Console.WriteLine("scene: " + Application.loadedLevel + " " + Application.loadedLevelName);
		// Roots come in list order and each tree depth first; the pref lines come out sorted by
		// key.
		foreach (GameObject root in Engine.Objects.Where(o => o.transform.parent == null))
			foreach (Transform t in root.transform.Tree())
				foreach (dfControl c in t.gameObject.GetComponents<dfControl>())
					Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: visible={1} enabled={2} interactive={3} opacity={4:F2}{5}{6}",
						c.gameObject.name, c.IsVisible, c.IsEnabled, c.IsInteractive, c.Opacity,
						c is dfLabel ? " text=\"" + ((dfLabel)c).Text + "\"" : "", c is dfSlider ? " value=" + ((dfSlider)c).Value : ""));
		foreach (var pref in PlayerPrefs.All)
			Console.WriteLine("pref " + pref.Key + " = " + pref.Value);
	}

	/// <summary>
	/// The engine calls this with the build index after each load has cleared the objects that are
	/// not kept.
	/// </summary>
	static void Layout(int level)
	{
		if (level == 0)
		{
			// store is read when scene 0 is laid out, so a change takes effect on the next Begin.
			Obj("start").AddComponent<startScript>().appstore = store;
			// These three plugin objects keep themselves across loads from their own Start, so
			// they outlive the start object.
			Obj("ChartboostPersistentObject").AddComponent<ChartboostAds>();
			Obj("ApplovinPersistentObject").AddComponent<AppLovinAds>();
			Obj("IAPPersistentObject").AddComponent<InAppStore>();
		}
		else if (level == 1)
			Menu();
		else
			Stage(level);
	}

	/// <summary>
	/// The position given is the object's only position; a parent doesn't offset it.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent ? parent.transform : null;
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>Gives each empty UI, tween and sound field of the script an object of its own, named
	/// after the field (arrays: name and index), under ui.</summary>
	static void Fill(MonoBehaviour script, GameObject ui)
	{
		// Only null fields are filled, so values set before the call are kept and a second call
		// adds nothing.
		foreach (FieldInfo f in script.GetType().GetFields())
		{
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (f.GetValue(script) != null)
				continue;
			if (type == typeof(AudioClip))
				f.SetValue(script, new AudioClip { name = f.Name });
			if (!typeof(dfControl).IsAssignableFrom(type) && !typeof(dfTweenPlayableBase).IsAssignableFrom(type))
				continue;
			// Arrays get three elements and spriteButtons gets eight: unlocks_Park_Scene becomes
			// the objects unlocks_Park_Scene0 to unlocks_Park_Scene2.
			Array all = Array.CreateInstance(type, f.FieldType.IsArray ? (f.Name == "spriteButtons" ? 8 : 3) : 1);
			for (int i = 0; i < all.Length; i++)
				all.SetValue(Obj(f.FieldType.IsArray ? f.Name + i : f.Name, ui).AddComponent(type), i);
			f.SetValue(script, f.FieldType.IsArray ? all : all.GetValue(0));
		}
	}

	static void Menu()
	{
		GameObject menu = Obj("menu"), ui = Obj("UI", menu);
		stages s = menu.AddComponent<stages>();
		Fill(s, ui);
		// Every control made for stages starts disabled and not interactive. MenuSwitcher's panels
		// are made afterwards, so they stay enabled.
		foreach (dfControl c in ui.transform.Tree().Select(t => t.gameObject.GetComponent<dfControl>()).Where(c => c))
			c.IsEnabled = c.IsInteractive = false;
		// Each of these arrays has three panels from Fill: the first two become usable and the
		// third is hidden.
		foreach (dfPanel[] unlocks in new[] { s.unlocks_Park_Scene, s.unlocks_Abstracto_Scene, s.unlocks_TopsyTerby_Scene })
		{
			foreach (dfPanel p in unlocks)
				p.IsEnabled = p.IsInteractive = true;
			unlocks[2].IsVisible = false;
		}
		MenuSwitcher switcher = menu.AddComponent<MenuSwitcher>();
		Fill(switcher, ui);
		// Hidden so that the title shows, unless MenuSwitcher.Start finds fadeLevels set.
		switcher.levelsPanel.IsVisible = false;
	}

	/// <summary>A numbered stage (build index 2-21) or a named scene: the game manager, three
	/// positions with their ragdolls, the triggers, the hit objects and one of each level script.</summary>
	static void Stage(int level)
	{
		GameObject manager = Obj("gameManager"), ui = Obj("UI", manager);
		stageManager m = manager.AddComponent<stageManager>();
		ThrowScript t = manager.AddComponent<ThrowScript>();
		manager.AddComponent<stages>();
		m.stageGoal = 100;
		m.stageGoal2 = 200;
		m.stageGoal3 = 300;
		t.up = t.fwdStop = true;
		t.upSliderSpeed = 3000f;
		t.startCam = Obj("startCam");
		t.mainCam = Obj("mainCam");
		Transform[] roots = new Transform[3];
		dfLabel message = Obj("messageLabel", ui).AddComponent<dfLabel>();
		message.IsVisible = false;
		for (int n = 1; n <= 3; n++)
		{
			// Each ragdoll root sits under an inactive fallGuy inside an inactive position, so it
			// gets no Start or Update until both are active.
			GameObject position = Obj("position" + n), intro = Obj("intro_Guy" + n, position), guy = Obj("fallGuy" + n, position);
			// The three roots stand at x = 5, 10 and 15.
			GameObject root = Obj("fallGuyRoot" + n, guy, 5 * n, 5, 0);
			root.tag = "Player";
			root.AddComponent<Rigidbody>();
			root.AddComponent<Collider>();
			root.AddComponent<ragdollScript>().messageLabel = message;
			position.SetActive(false);
			guy.SetActive(false);
			roots[n - 1] = root.transform;
			// ThrowScript's numbered fields are looked up by name; a field that doesn't exist
			// makes GetField return null, and SetValue then throws.
			typeof(ThrowScript).GetField("position" + n).SetValue(t, position);
			typeof(ThrowScript).GetField("intro_Guy" + n).SetValue(t, intro);
			typeof(ThrowScript).GetField("fallGuy" + n).SetValue(t, guy);
			typeof(ThrowScript).GetField("fallGuyRoot" + n).SetValue(t, root);
			typeof(ThrowScript).GetField("anim_Intro_Player" + n).SetValue(t, intro.AddComponent<Animator>());
		}
		GameObject exit = Obj("exit", null, 30, 0, 0), fail = Obj("fail", null, 30, -30, 0);
		exit.AddComponent<Collider>();
		exit.AddComponent<exitTrigger>().gameManager = manager;
		fail.AddComponent<Collider>();
		fail.AddComponent<failTrigger>().gameManager = manager;
		string[] kinds = { "crate", "lunchbox", "spade", "container", "ball", "elevator" };
		// Six objects stand at x = 5 to 30 in steps of 5. Each one's script has the bool named
		// after its kind set, for example spade for the third.
		for (int k = 0; k < kinds.Length; k++)
		{
			GameObject thing = Obj(kinds[k], null, 5 * k + 5, -5, 20);
			thing.AddComponent<Collider>();
			objectHitScript hit = thing.AddComponent<objectHitScript>();
			typeof(objectHitScript).GetField(kinds[k]).SetValue(hit, true);
		}
		GameObject platform = Obj("platform", null, 20, 0, 10);
		platform.AddComponent<platformScript>().platform = platform.transform;
		platform.GetComponent<platformScript>().vertical = true;
		GameObject cars = Obj("cars"), trainModel = Obj("trainModel", cars, 40, 0, 40);
		carRandomiser paint = cars.AddComponent<carRandomiser>();
		paint.carMats = new[] { new Material { name = "carBody" }, new Material { name = "carTrim" } };
		paint.colors = new[] { Color.red, new Color(0, 0, 1), new Color(1, 1, 0) };
		train engine = trainModel.AddComponent<train>();
		engine.trainModel = trainModel.transform;
		engine.isCar = true;
		GameObject f1 = Obj("F1", null, 60, 0, 0), pit = Obj("f1Sound", null, 60, 0, 5);
		f1.tag = "F1";
		f1.AddComponent<Collider>();
		pit.AddComponent<Collider>();
		pit.AddComponent<playSound>();
		spaceDistance space = Obj("spaceStation").AddComponent<spaceDistance>();
		space.spaceStation = space.transform;
		space.fallGuy_1 = roots[0];
		space.fallGuy_2 = roots[1];
		space.fallGuy_3 = roots[2];
		space.UI = ui;
		GameObject fall = Obj("fallCam"), fly = Obj("flyCam");
		Obj("IntroGuyBody").AddComponent<Animator>();
		fall.AddComponent<Animator>();
		fly.AddComponent<Animator>();
		fallCam falling = fall.AddComponent<fallCam>();
		flyCam flying = fly.AddComponent<flyCam>();
		falling.idle = true;
		// Build indexes 2 to 21 turn on stage_1 to stage_20; the named scenes 22 to 24 turn none
		// on.
		if (level <= 21)
		{
			typeof(fallCam).GetField("stage_" + (level - 1)).SetValue(falling, true);
			typeof(flyCam).GetField("stage_" + (level - 1)).SetValue(flying, true);
		}
		Obj("followCam").AddComponent<follow>().target = roots[0];
		simpleCamFollow simple = Obj("simpleCam").AddComponent<simpleCamFollow>();
		simple.target = roots[0].gameObject;
		simple.zOffset = -10f;
		Obj("mouseLook").AddComponent<MouseLook>();
		GameObject cursorCam = Obj("cursorCam", null, 0, 0, -10);
		cursorCam.AddComponent<Camera>();
		cursorCam.AddComponent<cursorPosition>().obj = Obj("obj");
		Obj("chuckme").AddComponent<Rigidbody>().gameObject.AddComponent<chuckme>();
		Obj("appLovin").AddComponent<appLovinScript>();
		Obj("resetAudio").AddComponent<resetAudio>();

		// Runs after the fields above are set, so Fill keeps them. Engine.Objects is a copy, so
		// the UI objects that Fill adds aren't visited. stages is skipped, so its UI fields stay
		// null.
		foreach (GameObject o in Engine.Objects)
			foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>().Where(b => !(b is stages)))
				Fill(b, ui);
		// These controls exist only because of the Fill loop above, which must come first.
		t.winPanel.IsVisible = t.goPanel.IsVisible = t.skipBtn.IsVisible = t.upSlider.IsVisible = t.firstButton.IsVisible = false;
		t.winPanel.Opacity = t.goPanel.Opacity = 0f;
		t.winPanel.gameObject.AddComponent<winPanelScript>();
		m.newLevelLabel.IsVisible = m.newPositionLabel.IsVisible = m.recordStar.IsVisible = false;
		m.retry_Next_ButtonLabel.Text = "Retry";
		foreach (dfButton b in m.posButtons)
			b.IsEnabled = false;
	}
}
