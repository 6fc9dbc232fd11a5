// Stand-in for the Unity engine (UnityEngine): objects, components and the frame loop that runs the game's scripts.
// Plain: no drawing and no physics solver; the host sets input, wheel rpm and positions, and calls the collisions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate (Object original) { return ((GameObject)original).Clone (null); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone (null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is taken here, while Unity throws for a tag not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter> (); } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only the flag changes; Unity's SetActive also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new()
		{
			// Awake waits for the next Engine.Frame here; Unity calls it inside AddComponent.
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		// Calls the named method, public or not, on each behaviour of this object.
		public void SendMessage (string methodName, object value)
		{
			// A method no behaviour has is skipped silently; Unity's SendMessage by default logs
			// an error.
			foreach (MonoBehaviour behaviour in behaviours.ToList ())
				behaviour.Call (methodName, value);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray (); }

		internal IEnumerable<MonoBehaviour> behaviours { get { return components.OfType<MonoBehaviour> (); } }

		internal GameObject Clone (Transform parent)
		{
			GameObject clone = new GameObject (parent == null ? name + "(Clone)" : name);
			clone.tag = tag;
			clone.activeSelf = activeSelf;
			clone.transform.parent = parent;
			clone.transform.position = transform.position;
			clone.transform.rotation = transform.rotation;
			foreach (Component component in components.Skip (1)) {
				Component copy = component.Copy ();
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Clone (clone.transform);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		internal virtual Component Copy () { return (Component)MemberwiseClone (); }
	}

	// World and local are the same: a child's position is its own.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 localEulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate (float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle); }

		public Transform FindChild (string name) { return children.Find (child => child.gameObject.name == name); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) { Engine.invokes.Add (new Engine.Invoked { target = this, method = methodName, due = Engine.time + time }); }

		public static void print (object message) { Console.WriteLine (message); }

		internal void Call (string methodName, params object[] arguments)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : arguments);
		}

		internal override Component Copy ()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy ();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	// The host's side of the engine: the scene, the frame loop and what the last frame showed.
	public static class Engine
	{
		public static Action<int> levelLoader;						//Builds a level's scene; given by the host
		public static List<GameObject> objects = new List<GameObject> ();	//The scene, in the order its objects were made
		public static List<string> screen = new List<string> ();		//What the last frame's OnGUI drew
		public static List<string> sounds = new List<string> ();		//What sounded; the host clears it
		internal static List<Invoked> invokes = new List<Invoked> ();
		internal static float time;									//Scaled time since the level loaded
		internal static int levelToLoad = -1;

		internal class Invoked
		{
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		// Empties the scene and has the host's loader build the level.
		public static void Load (int level)
		{
			objects.Clear ();
			invokes.Clear ();
			time = 0;
			Application.loadedLevel = level;
			levelLoader (level);
		}

		public static void Frame ()
		{
			time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours ().Where (b => !b.awoken)) {
				behaviour.awoken = true;
				behaviour.Call ("Awake");
			}
			foreach (MonoBehaviour behaviour in Behaviours ().Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Call ("Start");
			}
			foreach (MonoBehaviour behaviour in Behaviours ())
				behaviour.Call ("Update");
			foreach (Invoked due in invokes.Where (i => i.due <= time).OrderBy (i => i.due).ToList ()) {
				invokes.Remove (due);
				due.target.Call (due.method);
			}
			screen.Clear ();
			GUI.matrix = new Matrix4x4 ();
			foreach (MonoBehaviour behaviour in Behaviours ())
				behaviour.Call ("OnGUI");
			Input.EndFrame ();
			if (levelToLoad >= 0) {
				int level = levelToLoad;
				levelToLoad = -1;
				Load (level);
			}
		}

		// The behaviours of active objects, checked again as each is reached.
		static IEnumerable<MonoBehaviour> Behaviours ()
		{
			foreach (MonoBehaviour behaviour in objects.SelectMany (o => o.behaviours).ToList ())
				if (behaviour.gameObject.activeInHierarchy)
					yield return behaviour;
		}
	}
}
