// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// game's scripts call, and a plain frame loop (EngineLoop) through which the example and the tests
// play the engine's part. No scenes, rendering, physics or art.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = ReferenceEquals(a, null) || a.destroyed, bGone = ReferenceEquals(b, null) || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Clones a GameObject: its tag, active state, scale and a copy of each component's fields.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = false };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.Attach(copy);
				copy.components.Add(clone);
			}
			copy.SetActive(source.activeSelf);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null || !GameObject.live.Remove(go))
				return;
			if (go.activeSelf)
				foreach (Component c in go.components.ToArray())
					c.Sleep();
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf { get; internal set; }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform(this);
			activeSelf = true;
			live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.Attach(this);
			components.Add(c);
			if (activeSelf)
				c.Wake();
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			foreach (Component c in components.ToArray())
			{
				if (value)
					c.Wake();
				else
					c.Sleep();
			}
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return live.Find(go => go.activeSelf && go.tag == tag);
		}

		// Calls the method of that name on every component that has one.
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				c.Call(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual void Attach(GameObject owner)
		{
			gameObject = owner;
		}
		internal virtual void Wake() { }
		internal virtual void Sleep() { }

		// The engine reaches a script's own methods, private ones too, by name.
		internal object Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method == null ? null : method.Invoke(this, null);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		List<IEnumerator> coroutines = new List<IEnumerator>();
		List<KeyValuePair<float, string>> invokes = new List<KeyValuePair<float, string>>();

		internal override void Attach(GameObject owner)
		{
			base.Attach(owner);
			awoken = started = false;
			coroutines = new List<IEnumerator>();
			invokes = new List<KeyValuePair<float, string>>();
		}
		internal override void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
			if (enabled)
				Call("OnEnable");
		}
		internal override void Sleep()
		{
			if (enabled)
				Call("OnDisable");
			coroutines.Clear();
		}

		// Runs the coroutine to its first yield now, then one step a frame.
		public void StartCoroutine(string methodName)
		{
			IEnumerator routine = (IEnumerator)Call(methodName);
			if (routine.MoveNext())
				coroutines.Add(routine);
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<float, string>(Time.time + time, methodName));
		}

		internal void AfterUpdate()
		{
			coroutines.RemoveAll(routine => !routine.MoveNext());
			foreach (KeyValuePair<float, string> due in invokes.FindAll(i => i.Key <= Time.time))
			{
				invokes.Remove(due);
				Call(due.Value);
			}
		}
	}

	public class Transform
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public readonly GameObject gameObject;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting the parent keeps the world position, as in Unity.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		internal Transform(GameObject owner)
		{
			gameObject = owner;
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 one = new Vector3(1f, 1f, 1f);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return (x, y, z).GetHashCode(); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	// Rotations are only handed on, never computed with.
	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public override string ToString() { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color white = new Color(1f, 1f, 1f);

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object other) { return other is Color c && this == c; }
		public override int GetHashCode() { return (r, g, b, a).GetHashCode(); }
		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public class Animator : Behaviour { }
	public class MeshRenderer : Behaviour { }
	public class BoxCollider2D : Behaviour { }

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public class AsyncOperation
	{
		internal string level;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		// The levels loaded so far, in order, for the host to read.
		public static readonly List<string> loadedLevels = new List<string>();
		internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();

		public static void LoadLevel(string name)
		{
			Console.WriteLine("Application.LoadLevel: " + name);
			loadedLevels.Add(name);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation operation = new AsyncOperation { level = name };
			loading.Add(operation);
			return operation;
		}

		// A quarter of the level loads each frame.
		internal static void Advance()
		{
			foreach (AsyncOperation operation in loading.ToArray())
			{
				operation.progress = Math.Min(1f, operation.progress + 0.25f);
				if (operation.progress >= 1f)
				{
					loading.Remove(operation);
					LoadLevel(operation.level);
					operation.isDone = true;
				}
			}
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	// Loads a file that the build copies into Resources/ beside the program.
	public static class Resources
	{
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
				return new TextAsset { name = path, text = File.ReadAllText(file) };
			return null;
		}
	}

	// Not an engine API: the host's side of the stand-in, with which the example and the tests
	// play the engine's part.
	public static class EngineLoop
	{
		// One frame: Start runs once for each script new to the frame, then Update for each, then
		// coroutines and due Invokes; last, level loading advances.
		public static void Step(float deltaTime = 1f / 30f)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.live)
				foreach (Component c in go.components)
					if (c is MonoBehaviour script)
						scripts.Add(script);
			foreach (MonoBehaviour script in scripts)
				if (Runs(script) && !script.started)
				{
					script.started = true;
					script.Call("Start");
				}
			foreach (MonoBehaviour script in scripts)
				if (Runs(script))
					script.Call("Update");
			foreach (MonoBehaviour script in scripts)
				if (Runs(script))
					script.AfterUpdate();
			Application.Advance();
		}

		static bool Runs(MonoBehaviour script)
		{
			return !script.destroyed && script.enabled && script.gameObject.activeSelf;
		}

		// Takes a prefab out of the scene: Unity keeps prefabs as assets, to be cloned by Instantiate.
		public static GameObject AsPrefab(GameObject go)
		{
			GameObject.live.Remove(go);
			return go;
		}

		// Destroys every object of the scene, as the engine does when another level is loaded.
		public static void UnloadScene()
		{
			foreach (GameObject go in GameObject.live.ToArray())
				Object.Destroy(go);
		}
	}
}
