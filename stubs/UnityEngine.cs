// Stand-in for the Unity engine: a plain host for the game's scripts, not Unity. It keeps game
// objects with their components and parents, runs Start, FixedUpdate (once per 0.02 s of game time,
// Unity's fixed step), Update and LateUpdate when the host steps a frame (Engine.Frame), delivers
// SendMessage by method name, runs Invoke, loads the host's scenes by build index or name, and
// prints what a player would see or hear. No physics simulation and no rendering: the host moves
// objects and makes them collide.
// Camera.ScreenPointToRay: a screen point (x, y) is taken as world units from the camera, and the
// ray runs from there along +z. Physics.Raycast: each collider is a ball of radius 0.5 around its
// object's position; the nearest one that the ray passes through is hit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side: the scene list, the frame step and message delivery.</summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour c, string m, float at, float rate)> invokes = new List<(MonoBehaviour, string, float, float)>();
		static string[] levels = new string[0];
		static Action<int> layout;
		static int pending = -1;
		static float fixedTime;

		/// <summary>Starts a new run: nothing is kept, scene 0 loads on the first frame.</summary>
		public static void Begin(string[] buildList, Action<int> sceneLayout)
		{
			objects.Clear();
			invokes.Clear();
			levels = buildList;
			layout = sceneLayout;
			pending = 0;
			Time.time = fixedTime = 0f;
			Input.Clear();
		}

		public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

		internal static void Load(int level)
		{
			if (level < 0 || level >= levels.Length)
				Console.WriteLine("Level " + level + " couldn't be loaded because it has not been added to the build settings.");
			else
				pending = level;
		}

		internal static void Load(string name)
		{
			int level = Array.FindIndex(levels, l => string.Equals(l, name, StringComparison.OrdinalIgnoreCase));
			if (level < 0)
				Console.WriteLine("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				pending = level;
		}

		/// <summary>One frame of dt seconds; physics runs after FixedUpdate, where Unity sends its
		/// collision and trigger messages.</summary>
		public static void Frame(float dt, Action physics = null)
		{
			// Objects that are not kept are only marked destroyed and dropped; unlike Unity, no
			// OnDisable or OnDestroy is sent to them.
			if (pending >= 0)
			{
				foreach (GameObject o in objects.Where(o => !o.Kept))
					foreach (Component c in o.components)
						c.destroyed = true;
				objects.RemoveAll(o => !o.Kept);
				invokes.RemoveAll(i => i.c.destroyed);
				Application.loadedLevel = pending;
				Application.loadedLevelName = levels[pending];
				pending = -1;
				Console.WriteLine("scene loaded: " + Application.loadedLevel + " " + Application.loadedLevelName);
				layout(Application.loadedLevel);
			}
			List<MonoBehaviour> fresh;
			while ((fresh = Live().Where(b => !b.startCalled).ToList()).Count > 0)
				foreach (MonoBehaviour b in fresh)
				{
					b.startCalled = true;
					Call(b, "Start", null);
				}
			Time.deltaTime = dt;
			Time.time += dt;
			for (; fixedTime + 0.02f <= Time.time; fixedTime += 0.02f)
				Each("FixedUpdate");
			if (physics != null)
				physics();
			Each("Update");
			foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
			{
				invokes.Remove(i);
				if (i.c.destroyed)
					continue;
				if (i.rate > 0f)
					invokes.Add((i.c, i.m, i.at + i.rate, i.rate));
				Call(i.c, i.m, null);
			}
			Each("LateUpdate");
			Input.Clear();
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour b in Live())
				if (b.startCalled && !b.destroyed && b.gameObject.activeInHierarchy)
					Call(b, method, null);
		}

		/// <summary>Calls the method on every component of each active target; returns how many
		/// received it.</summary>
		public static int Send(IEnumerable<GameObject> targets, string method, object arg)
		{
			int received = 0;
			foreach (GameObject o in targets.Where(o => o.activeInHierarchy).ToList())
				foreach (Component c in o.components.ToList())
					if (Call(c, method, arg))
						received++;
			return received;
		}

		/// <summary>SendMessage and its kin: Unity logs a message that nothing received.</summary>
		internal static void Message(IEnumerable<GameObject> targets, string method, object arg)
		{
			if (Send(targets, method, arg) == 0)
				Console.WriteLine("SendMessage " + method + " has no receiver!");
		}

		/// <summary>Calls the method by name, whatever its access; an exception is logged as Unity
		/// logs it and the game goes on.</summary>
		static bool Call(Component c, string method, object arg)
		{
			for (Type t = c.GetType(); t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int n = m.GetParameters().Length;
					if (m.Name != method || n > (arg == null ? 0 : 1))
						continue;
					try
					{
						m.Invoke(c, n == 0 ? null : new[] { arg });
					}
					catch (TargetInvocationException e)
					{
						Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + c.GetType().Name + "." + method + ")");
					}
					return true;
				}
			return false;
		}
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool Kept
		{
			get { return kept || (transform.parent != null && transform.parent.gameObject.Kept); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public void SetActive(bool value)
		{
			// Only the flag changes. Unlike Unity, no OnEnable or OnDisable is sent, and a
			// behaviour whose Start has run simply resumes its updates on the next frame.
			active = value;
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name only, whereas Unity also accepts a path with slashes.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public void SendMessage(string methodName, object value = null)
		{
			Engine.Message(new[] { this }, methodName, value);
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			List<GameObject> line = new List<GameObject>();
			for (Transform t = transform; t != null; t = t.parent)
				line.Add(t.gameObject);
			Engine.Message(line, methodName, value);
		}

		public void BroadcastMessage(string methodName, object value = null)
		{
			Engine.Message(transform.Tree().Select(t => t.gameObject), methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			gameObject.SendMessageUpwards(methodName, value);
		}

		public void BroadcastMessage(string methodName, object value = null)
		{
			gameObject.BroadcastMessage(methodName, value);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool startCalled;

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add((this, methodName, Time.time + time, repeatRate));
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// One world position per object. Unlike Unity, there is no localPosition, and neither
		/// setting a parent nor moving one moves its children.
		/// </summary>
		public Vector3 position;
		public Vector3 localEulerAngles;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		/// <summary>This transform and all below it, in hierarchy order.</summary>
		public IEnumerable<Transform> Tree()
		{
			return new[] { this }.Concat(children.ToList().SelectMany(c => c.Tree()));
		}

		public void Translate(Vector3 translation)
		{
			// Adds along world axes and ignores rotation, where Unity by default moves along the
			// object's own axes.
			position = position + translation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			// The angles just add and never wrap into 0 to 360, as Unity's localEulerAngles do.
			localEulerAngles = localEulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp(t, 0f, 1f);
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0); } }
	}

	public class Material : Object
	{
		public Color color;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction * (1f / direction.magnitude);
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool freezeRotation;

		/// <summary>A force applied for one physics step of 0.02 s to a mass of 1.</summary>
		public void AddRelativeForce(Vector3 force)
		{
			// Takes the force in world axes and changes velocity at once. Unity turns a relative
			// force by the body's rotation, divides it by the mass and applies it at the next
			// physics step.
			velocity = velocity + force * 0.02f;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject;
		public Vector3 relativeVelocity;
	}

	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), Vector3.forward);
		}
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name)
		{
			Console.WriteLine("animator " + gameObject.name + ": " + name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			Ray ray = new Ray(origin, direction);
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<Collider>() != null))
			{
				float along = Vector3.Dot(o.transform.position - ray.origin, ray.direction);
				Vector3 point = ray.origin + ray.direction * along;
				if (along >= 0f && along < nearest && Vector3.Distance(point, o.transform.position) <= 0.5f)
				{
					nearest = along;
					hitInfo.collider = o.GetComponent<Collider>();
					hitInfo.point = point;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public enum KeyCode
	{
		None,
		Escape,
		N
	}

	/// <summary>Input state that the host sets; presses and releases last one frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		public static HashSet<int> buttonsDown = new HashSet<int>();
		public static HashSet<int> buttonsUp = new HashSet<int>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		internal static void Clear()
		{
			// held is cleared along with the one-frame sets, so GetKey is true for one frame only,
			// unlike Unity, where it stays true while the key is down.
			held.Clear();
			pressed.Clear();
			buttonsDown.Clear();
			buttonsUp.Clear();
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return buttonsDown.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return buttonsUp.Contains(button); }

		public static float GetAxis(string axisName)
		{
			float value;
			// An axis never set reads 0 here, whereas Unity throws an ArgumentException for an
			// axis that is not set up in its input settings.
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel(int index) { Engine.Load(index); }
		public static void LoadLevel(string name) { Engine.Load(name); }
		public static void Quit() { Console.WriteLine("quit"); }
		public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
	}

	/// <summary>Kept in a file (path), so progress survives a restart; a missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		public static string path = "playerprefs.txt";
		static string loadedFrom;
		static SortedDictionary<string, string> values = new SortedDictionary<string, string>();

		public static SortedDictionary<string, string> All
		{
			get
			{
				if (loadedFrom != path)
				{
					loadedFrom = path;
					values.Clear();
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
							values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			All[key] = value;
			File.WriteAllLines(path, values.Select(v => v.Key + "=" + v.Value));
		}

		public static int GetInt(string key)
		{
			string value;
			int number;
			return All.TryGetValue(key, out value) && int.TryParse(value, out number) ? number : 0;
		}

		public static string GetString(string key)
		{
			string value;
			return All.TryGetValue(key, out value) ? value : "";
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static void DeleteAll()
		{
			All.Clear();
			File.WriteAllLines(path, new string[0]);
		}
	}

	public static class Random
	{
		static System.Random rng = new System.Random();

		public static int Range(int min, int max)
		{
			return min < max ? rng.Next(min, max) : min;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Debug
	{
		/// <summary>Draws only in the editor's scene view, which this host does not have.</summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
