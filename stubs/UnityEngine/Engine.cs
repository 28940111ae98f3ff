// Stand-in for the Unity engine: the engine's own frame loop, and the host's hold on the scene.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		
		internal class Repeat {
			public MonoBehaviour behaviour;
			public string method;
			public double next;
			public float rate;
		}
		
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static List<Repeat> invokes = new List<Repeat>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static double time;
		internal static bool inFrame;
		internal static bool loading;
		
		/// <summary>
		/// The live objects of the scene, as they stand now.
		/// </summary>
		public static GameObject[] Objects { get { return scene.ToArray(); } }
		
		/// <summary>
		/// An object kept out of the scene: it gets no calls, and Instantiate makes live copies of it.
		/// </summary>
		public static GameObject Prefab(string name) {
			GameObject prefab = new GameObject(name, false);
			prefab.AddComponent<Transform>();
			return prefab;
		}
		
		/// <summary>
		/// Plays one frame: Start for new behaviours, then FixedUpdate, Update, the due invokes,
		/// the due destroys and a level load.
		/// </summary>
		public static void Frame(float seconds) {
			inFrame = true;
			foreach (MonoBehaviour b in Behaviours()) {
				if (started.Add(b)) Call(b, "Start");
			}
			time += seconds;
			Time.deltaTime = seconds;
			List<MonoBehaviour> running = Behaviours().FindAll(started.Contains);
			foreach (MonoBehaviour b in running) Call(b, "FixedUpdate");
			foreach (MonoBehaviour b in running) Call(b, "Update");
			foreach (Repeat r in invokes.ToArray()) {
				for (; r.next <= time && r.behaviour.gameObject.live; r.next += r.rate) Call(r.behaviour, r.method);
			}
			inFrame = false;
			Input.touches = new Touch[0];
			Settle();
		}
		
		internal static void Settle() {
			foreach (KeyValuePair<Object, double> d in destroys.FindAll(d => d.Value <= time)) {
				destroys.Remove(d);
				Remove((GameObject)d.Key);
			}
			if (loading) {
				foreach (GameObject g in Objects) Remove(g);
				loading = false;
			}
		}
		
		static void Remove(GameObject g) {
			g.live = false;
			scene.Remove(g);
			invokes.RemoveAll(r => r.behaviour.gameObject == g);
		}
		
		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject g in Objects) all.AddRange(g.Behaviours());
			return all;
		}
		
		/// <summary>
		/// Calls a behaviour's method by its name, private or not, as the engine does.
		/// </summary>
		internal static void Call(MonoBehaviour b, string method, params object[] args) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(b, args);
		}
		
		/// <summary>
		/// Empties the scene and the engine's state: time, input, screen, level and PlayerPrefs.
		/// </summary>
		public static void Reset() {
			loading = true;
			Settle();
			destroys.Clear();
			started.Clear();
			time = 0;
			Time.deltaTime = 0;
			Input.touches = new Touch[0];
			Screen.width = 640;
			Screen.height = 480;
			Application.loadedLevelName = "";
			PlayerPrefs.values.Clear();
		}
	}
}
