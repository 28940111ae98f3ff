// Stand-in for the Unity engine: the vectors, rotations, colours and random numbers that the scripts use.
namespace UnityEngine {

	public struct Vector2 {
		
		public float x, y;
		
		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}
	
	public struct Vector3 {
		
		public float x, y, z;
		
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		
		public static float Distance(Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}
	
	/// <summary>
	/// A rotation as a unit quaternion (x, y, z, w).
	/// </summary>
	public struct Quaternion {
		
		public float x, y, z, w;
		
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
		
		/// <summary>
		/// The rotation that turns the z axis to the given direction, keeping y as up: a yaw about y
		/// after a pitch about x.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward) {
			float length = Vector3.Distance(forward, new Vector3());
			if (length == 0) return identity;
			double yaw = System.Math.Atan2(forward.x, forward.z) / 2;
			double pitch = -System.Math.Asin(forward.y / length) / 2;
			double sy = System.Math.Sin(yaw), cy = System.Math.Cos(yaw), sp = System.Math.Sin(pitch), cp = System.Math.Cos(pitch);
			return new Quaternion { x = (float)(cy * sp), y = (float)(sy * cp), z = (float)(-sy * sp), w = (float)(cy * cp) };
		}
		
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}
		
		static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}
	
	public struct Color {
		
		public float r, g, b, a;
		
		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
	}
	
	/// <summary>
	/// A rectangle on the screen, in pixels from the bottom left corner.
	/// </summary>
	public struct Rect {
		
		public float x, y, width, height;
		
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		
		public bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
	
	public static class Random {
		
		static System.Random generator = new System.Random();
		
		public static float Range(float min, float max) {
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
