// Stand-in for the Unity engine: objects, components and behaviours as the scripts use them.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Component component = original as Component;
			GameObject source = component != null ? component.gameObject : (GameObject)original;
			// The copy keeps the source's name, whereas Unity appends (Clone), so copies here can
			// be matched by the plain name.
			GameObject copy = new GameObject(source.name, true);
			copy.tag = source.tag;
			foreach (Component c in source.components) {
				Component clone = c.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour b in copy.Behaviours()) Engine.Call(b, "Awake");
			return component != null ? copy.components[source.components.IndexOf(component)] : copy;
		}
		
		public static void Destroy(Object obj) {
			Destroy(obj, 0f);
		}
		
		public static void Destroy(Object obj, float t) {
			Engine.destroys.Add(new KeyValuePair<Object, double>(obj, Engine.time + t));
			if (!Engine.inFrame) Engine.Settle();
		}
	}
	
	public class GameObject : Object {
		
		public string name;
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool live;
		
		public GameObject(string name) : this(name, true) {
			AddComponent<Transform>();
		}
		
		internal GameObject(string name, bool live) {
			this.name = name;
			this.live = live;
			if (live) Engine.scene.Add(this);
		}
		
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		
		public static GameObject Find(string name) {
			return Engine.scene.Find(g => g.name == name);
		}
		
		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}
		
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (live && c is MonoBehaviour) Engine.Call(c as MonoBehaviour, "Awake");
			return c;
		}
		
		/// <summary>
		/// A message that no behaviour handles is dropped silently here; Unity's SendMessage logs
		/// an error when it finds no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour b in Behaviours()) Engine.Call(b, methodName, value);
		}
		
		internal List<MonoBehaviour> Behaviours() {
			return components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c);
		}
	}
	
	public class Component : Object {
		
		public GameObject gameObject;
		
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public string tag { get { return gameObject.tag; } }
		
		/// <summary>
		/// Any tag string is simply compared here; Unity throws for a tag that is not defined.
		/// </summary>
		public bool CompareTag(string tag) {
			return gameObject.tag == tag;
		}
		
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
		
		internal virtual Component Copy() {
			return (Component)MemberwiseClone();
		}
	}
	
	public class MonoBehaviour : Component {
		
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Repeat { behaviour = this, method = methodName, next = Engine.time + time, rate = repeatRate });
		}
	}
	
	public class Transform : Component {
		
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
		
		public void LookAt(Vector3 worldPosition) {
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}
}
