// Stand-in for the Unity 4 engine (UnityEngine.dll): objects, components and their members, only those
// that the scripts in src/ call. The frame loop that runs them is Player.cs. This is not Unity.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// not null and not destroyed
		public static implicit operator bool (Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		// clones the whole GameObject of original, places it, and returns the clone of the original's kind
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Component part = original as Component;
			GameObject source = part ? part.gameObject : (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.components.Clear();
			foreach (Component c in source.components) {
				clone.components.Add(c.Copy(clone));
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component c in clone.components) {
				Player.Send(c, "Awake");
			}
			return part ? clone.components[source.components.IndexOf(part)] : clone;
		}

		// takes effect at the end of the frame
		public static void Destroy (Object obj) {
			Player.destroying.Add(obj);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		// joins the scene, as in Unity
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.owner = this;
			components.Add(c);
			return c;
		}

		// for the host and the tests
		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public static GameObject Find (string name) {
			return Player.objects.Find(o => o.name == name);
		}
	}

	public class Component : Object {
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public AudioSource audio { get { return owner.GetComponent<AudioSource>(); } }

		internal virtual Component Copy (GameObject clone) {
			Component c = (Component)MemberwiseClone();
			c.owner = clone;
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		internal override Component Copy (GameObject clone) {
			MonoBehaviour b = (MonoBehaviour)base.Copy(clone);
			b.started = false;
			return b;
		}

		// runs to the first yield at once
		public void StartCoroutine (IEnumerator routine) {
			Player.Run(this, routine);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			StartCoroutine(Repeat(methodName, time, repeatRate));
		}

		IEnumerator Repeat (string methodName, float time, float repeatRate) {
			yield return new WaitForSeconds(time);
			while (true) {
				Player.Send(this, methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Rigidbody2D : Component {
		/// <summary>
		/// Velocity changes only by AddForce or by assignment, with no gravity, unlike Unity, where
		/// a Rigidbody2D falls with gravity scale 1 by default.
		/// </summary>
		public Vector2 velocity;

		// mass 1, one fixed step of 0.02 s
		public void AddForce (Vector2 force) {
			velocity = velocity + force * 0.02f;
		}
	}

	// a box of size around its transform
	public class Collider2D : Component {
		public Vector2 size = new Vector2(1, 1);
	}

	public class GUIText : Component {
		public string text = "";
		public int fontSize;
	}

	public class GUISkin : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		/// <summary>
		/// Unlike Unity, the volume scale here is ignored.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Play(clip);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Play(clip);
		}

		static void Play (AudioClip clip) {
			if (!AudioListener.pause) {
				Debug.Log("sound: " + clip.name);
			}
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	// orthographic, half-height 5 world units
	public class Camera : Behaviour {
		const float halfHeight = 5f;

		public static Camera main {
			get {
				// This returns the first object with a Camera, whatever its tag, whereas Unity's
				// Camera.main returns the first enabled camera tagged MainCamera.
				foreach (GameObject o in Player.objects) {
					Camera camera = o.GetComponent<Camera>();
					if (camera) {
						return camera;
					}
				}
				return null;
			}
		}

		static float halfWidth { get { return halfHeight * Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x / Screen.width * 2 - 1) * halfWidth, c.y + (position.y / Screen.height * 2 - 1) * halfHeight, c.z + position.z);
		}

		public Vector3 WorldToViewportPoint (Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) / halfWidth / 2 + 0.5f, (position.y - c.y) / halfHeight / 2 + 0.5f, position.z - c.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
	}
}
