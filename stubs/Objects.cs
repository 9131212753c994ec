// Stand-in for Unity's object model (UnityEngine): objects, game objects, components, transforms,
// behaviours and the coroutine waits. The host's part that plays them is Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string myName;
		internal bool dead;

		public string name {
			get { Component c = this as Component; return c != null ? c.gameObject.name : myName; }
			set { Component c = this as Component; if (c != null) c.gameObject.name = value; else myName = value; }
		}

		// False for null and for destroyed objects, as in Unity.
		public static implicit operator bool (Object o) { return o != null && !o.dead; }

		internal Object Clone () { return (Object)MemberwiseClone(); }

		internal virtual void Kill () { dead = true; }

		public static void Destroy (Object obj) {
			if (obj != null) obj.Kill();
		}

		// Copies the object with its children; references among the copies point at the copies.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).Copy(null, map);
			copy.active = true;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour b in map.Values.OfType<MonoBehaviour>())
				for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						Object v = f.GetValue(b) as Object;
						if (v != null && map.ContainsKey(v)) f.SetValue(b, map[v]);
					}
			return copy;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> comps = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public bool activeInHierarchy { get { return active && !dead && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			comps.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return comps.OfType<T>().FirstOrDefault(); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public HingeJoint hingeJoint { get { return GetComponent<HingeJoint>(); } }

		public static GameObject Find (string name) { return Host.Live().FirstOrDefault(g => g.name == name); }

		public static GameObject[] FindGameObjectsWithTag (string tag) { return Host.Live().Where(g => g.tag == tag).ToArray(); }

		internal override void Kill () {
			base.Kill();
			Host.scene.Remove(this);
			foreach (Transform t in transform.children.ToList()) t.gameObject.Kill();
			foreach (Component c in comps) c.dead = true;
		}

		internal GameObject Copy (Transform parent, Dictionary<Object, Object> map) {
			GameObject g = (GameObject)Clone();
			map[this] = g;
			g.comps = new List<Component>();
			foreach (Component c in comps) {
				Component n = (Component)c.Clone();
				n.gameObject = g;
				n.Cloned();
				map[c] = n;
				g.comps.Add(n);
			}
			g.transform.Attach(parent);
			Host.scene.Add(g);
			foreach (Transform t in transform.children) t.gameObject.Copy(g.transform, map);
			return g;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }

		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public HingeJoint hingeJoint { get { return gameObject.hingeJoint; } }

		internal virtual void Cloned () { }

		internal override void Kill () {
			base.Kill();
			gameObject.comps.Remove(this);
		}
	}

	public class Transform : Component {
		Vector3 local;
		Quaternion localRotation = Quaternion.identity;
		Transform myParent;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position {
			get { return myParent == null ? local : myParent.TransformPoint(local); }
			set { local = myParent == null ? value : Quaternion.Inverse(myParent.rotation) * (value - myParent.position); }
		}

		public Quaternion rotation {
			get { return myParent == null ? localRotation : myParent.rotation * localRotation; }
			set { localRotation = myParent == null ? value : Quaternion.Inverse(myParent.rotation) * value; }
		}

		// Keeps the world position and rotation, as Unity does.
		public Transform parent {
			get { return myParent; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (myParent != null) myParent.children.Remove(this);
				Attach(value);
				position = p;
				rotation = r;
			}
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		internal void Attach (Transform p) {
			myParent = p;
			if (p != null) p.children.Add(this);
		}

		internal override void Cloned () {
			children = new List<Transform>();
			myParent = null;
		}

		public void Rotate (Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void Translate (Vector3 translation) { position = position + rotation * translation; }

		public Vector3 TransformPoint (Vector3 point) { return position + rotation * point; }
		public Vector3 TransformPoint (float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }

		public Transform Find (string name) { return children.FirstOrDefault(c => c.name == name); }
		public Transform GetChild (int index) { return children[index]; }
		public int GetChildCount () { return children.Count; }
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		internal override void Cloned () { awoken = started = false; }

		public void StartCoroutine (IEnumerator routine) { Host.Run(new Host.Routine { owner = this, body = routine }); }

		public void StartCoroutine (string methodName) { StartCoroutine((IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null)); }

		public void StopAllCoroutines () { Host.Stop(this); }

		public static void print (object message) { Debug.Log(message); }
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }
}
