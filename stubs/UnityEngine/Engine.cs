// Stand-in for the Unity engine: the small driver (not Unity API) that the example and the tests use
// to register scene builders, load scenes, run frames and press and release the pointer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string pendingScene;
		private static GameObject held;

		public static string Scene { get; private set; }
		public static bool HasQuit { get; internal set; }
		/// <summary>The objects of the loaded scene, active or not.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		public static void Register(string scene, Action builder) { builders[scene] = builder; }

		/// <summary>Forgets the scene, the time, the pointer, the preferences and the social platform.</summary>
		public static void Reset()
		{
			objects.Clear();
			components.Clear();
			builders.Clear();
			pendingScene = null;
			held = null;
			Scene = null;
			HasQuit = false;
			Time.time = Time.deltaTime = Time.timeSinceLevelLoad = 0f;
			Input.keys.Clear();
			PlayerPrefs.DeleteAll();
			Social.Active = new SocialPlatforms.Local();
		}

		public static void Load(string scene)
		{
			Application.LoadLevel(scene);
			CarryOutLoad();
		}

		/// <summary>Starts what has not started, drags the held object, then updates every enabled behaviour.</summary>
		public static void Frame(float seconds, params KeyCode[] keys)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			Time.timeSinceLevelLoad += seconds;
			Input.keys.UnionWith(keys);
			StartPending();
			if (held != null) Send(held, "OnMouseDrag");
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				if (b.enabled && b.gameObject.activeInHierarchy) Invoke(b, "Update");
			Input.keys.Clear();
			Input.buttonDown = false;
			CarryOutLoad();
		}

		public static void MovePointer(Vector3 screen) { Input.mousePosition = screen; }

		public static void Press(GameObject target)
		{
			StartPending();
			held = target;
			Input.mousePosition = target.transform.position;
			Input.buttonDown = true;
			Send(target, "OnMouseDown");
			CarryOutLoad();
		}

		public static void Release()
		{
			GameObject target = held;
			held = null;
			Send(target, "OnMouseUp");
			CarryOutLoad();
		}

		private static void StartPending()
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				if (b.started || !b.enabled || !b.gameObject.activeInHierarchy) continue;
				b.started = true;
				Invoke(b, "Start");
			}
		}

		private static void Send(GameObject target, string message)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList()) Invoke(b, message);
		}

		/// <summary>Calls a message by name, private ones too, as Unity does.</summary>
		private static void Invoke(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method == null) return;
			try { method.Invoke(behaviour, null); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		private static void CarryOutLoad()
		{
			if (pendingScene == null) return;
			string scene = pendingScene;
			pendingScene = null;
			objects.Clear();
			components.Clear();
			held = null;
			Time.timeSinceLevelLoad = 0f;
			Scene = scene;
			builders[scene]();
		}
	}
}
