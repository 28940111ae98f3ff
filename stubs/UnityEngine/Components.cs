// Stand-in for the Unity engine: the components and assets that the scripts use. Nothing is drawn,
// played aloud or simulated: each keeps what it was given so that it can be seen.
using System.Collections.Generic;

namespace UnityEngine {

	public class Texture : Object {}
	
	public class Sprite : Object {}
	
	public class AudioClip : Object {}
	
	public class Material : Object {
		public Color color = Color.white;
	}
	
	public class Renderer : Component {
		
		public bool enabled = true;
		Material shown;
		
		public Material material {
			get { return shown ?? (shown = new Material()); }
			set { shown = value; }
		}
	}
	
	public class MeshRenderer : Renderer {}
	
	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
		public Sprite sprite;
	}
	
	public class TextMesh : Component {
		public string text = "";
	}
	
	/// <summary>
	/// A texture drawn flat on the screen over pixelInset, which the host sets.
	/// </summary>
	public class GUITexture : Component {
		
		public Texture texture;
		public Rect pixelInset;
		
		public bool HitTest(Vector2 screenPosition) {
			return pixelInset.Contains(screenPosition);
		}
	}
	
	public class AudioSource : Component {
		
		public float volume = 1f;
		public List<AudioClip> played = new List<AudioClip>();
		
		public void PlayOneShot(AudioClip clip) {
			played.Add(clip);
		}
		
		internal override Component Copy() {
			AudioSource copy = (AudioSource)base.Copy();
			copy.played = new List<AudioClip>();
			return copy;
		}
	}
	
	public class Animator : Component {
		
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		
		public void SetBool(string name, bool value) {
			bools[name] = value;
		}
		
		public bool GetBool(string name) {
			return bools.ContainsKey(name) && bools[name];
		}
	}
	
	/// <summary>
	/// There is no physics: the body keeps the sum of the forces it was given.
	/// </summary>
	public class Rigidbody : Component {
		
		public Vector3 force;
		
		public void AddForce(Vector3 force) {
			this.force += force;
		}
	}
	
	public class Collider : Component {}
}
