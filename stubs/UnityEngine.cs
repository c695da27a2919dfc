// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.SceneManagement), which is not
// rebuilt here: a plain replacement that lets the game's scripts run headless. It holds only the types
// and members that the project calls: a hierarchy of objects and components that gets Unity's messages
// (Awake, OnEnable, Start, Update) over the frames that Engine.Frame steps, a fixed screen with an
// orthographic main camera, a pointer that the start sets, 2D box colliders, and PlayerPrefs kept in a
// text file. Engine is this stand-in's own: the start registers its scene builders there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float z;

		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { z = z }; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Bounds
	{
		public Vector3 center, extents;

		public Vector3 min { get { return new Vector3(center.x - extents.x, center.y - extents.y, center.z); } }
		public Vector3 max { get { return new Vector3(center.x + extents.x, center.y + extents.y, center.z); } }
	}

	public static class Mathf
	{
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application
	{
		// The game is played as on a phone, so it reaches its ad calls.
		public static bool isMobilePlatform { get { return true; } }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Resources
	{
		// The art is not in the project: a blank placeholder sprite of that name.
		public static T Load<T>(string path) where T : Object { return new Sprite(path, 1, 1) as T; }
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		// Read from the file once; every change is written through to it.
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if(values == null)
				{
					values = !File.Exists(file) ? new Dictionary<string, int>() : File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			Values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, int>();
			File.Delete(file);
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class Object
	{
		public virtual string name { get; set; }

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed, kept;

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour && activeInHierarchy)
			{
				Engine.Wake(component as MonoBehaviour);
			}
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if(!wasActive && activeInHierarchy)
			{
				Engine.Activate(this);
			}
		}

		// Active objects only, as in Unity.
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform = value;
				value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		// Inactive children are found too.
		public Transform GetChild(int index) { return children[index]; }
		public Transform Find(string name) { return children.Find(child => child.name == name); }

		internal Vector3 lossyScale
		{
			get
			{
				if(parent == null)
				{
					return localScale;
				}
				Vector3 scale = parent.lossyScale;
				return new Vector3(scale.x * localScale.x, scale.y * localScale.y, scale.z * localScale.z);
			}
		}

		public Vector3 position
		{
			get
			{
				if(parent == null)
				{
					return localPosition;
				}
				Vector3 origin = parent.position, scale = parent.lossyScale;
				return new Vector3(origin.x + scale.x * localPosition.x, origin.y + scale.y * localPosition.y, origin.z + scale.z * localPosition.z);
			}
			set
			{
				if(parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 origin = parent.position, scale = parent.lossyScale;
				localPosition = new Vector3((value.x - origin.x) / scale.x, (value.y - origin.y) / scale.y, (value.z - origin.z) / scale.z);
			}
		}
	}

	public class Sprite : Object
	{
		internal Vector2 size;

		// A blank placeholder of that size: the game's art is not in the project.
		public Sprite(string name, float width, float height)
		{
			this.name = name;
			size = new Vector2(width, height);
		}
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal virtual Vector2 size { get { return new Vector2(0, 0); } }

		public Bounds bounds
		{
			get
			{
				Vector3 scale = transform.lossyScale;
				return new Bounds { center = transform.position, extents = new Vector3(Math.Abs(size.x * scale.x) / 2, Math.Abs(size.y * scale.y) / 2, 0) };
			}
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public int sortingOrder;

		internal override Vector2 size { get { return sprite == null ? new Vector2(0, 0) : sprite.size; } }
	}

	public class Collider2D : Behaviour
	{
		public bool OverlapPoint(Vector2 point)
		{
			Bounds bounds = GetComponent<Renderer>().bounds;
			return point.x >= bounds.min.x && point.x <= bounds.max.x && point.y >= bounds.min.y && point.y <= bounds.max.y;
		}
	}

	// A box the size of its object's sprite.
	public class BoxCollider2D : Collider2D
	{
	}

	public static class Physics2D
	{
		// The front-most (nearest the camera) enabled collider of an active object that holds the point.
		public static Collider2D OverlapPoint(Vector2 point)
		{
			Collider2D hit = null;
			foreach(GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
			{
				foreach(Collider2D collider in o.GetComponents<Collider2D>())
				{
					if(collider.enabled && collider.OverlapPoint(point) && (hit == null || o.transform.position.z <= hit.transform.position.z))
					{
						hit = collider;
					}
				}
			}
			return hit;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (point.x * 2 / Screen.width - 1) * halfWidth, eye.y + (point.y * 2 / Screen.height - 1) * orthographicSize, eye.z + point.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 eye = transform.position;
			return new Vector3(((point.x - eye.x) / halfWidth + 1) * Screen.width / 2, ((point.y - eye.y) / orthographicSize + 1) * Screen.height / 2, point.z - eye.z);
		}
	}

	// Unity hands a phone's first touch on as mouse button 0; here the start sets the pointer.
	public static class Input
	{
		public static bool pointerHeld;
		public static Vector3 mousePosition;
		static bool wasHeld;

		public static bool GetMouseButtonDown(int button) { return pointerHeld && !wasHeld; }
		public static bool GetMouseButton(int button) { return pointerHeld; }
		public static bool GetMouseButtonUp(int button) { return !pointerHeld && wasHeld; }

		internal static void EndFrame() { wasHeld = pointerHeld; }
	}

	public class Animator : Behaviour
	{
		Dictionary<string, int> integers = new Dictionary<string, int>();

		public int GetInteger(string name)
		{
			int value;
			integers.TryGetValue(name, out value);
			return value;
		}

		public void SetInteger(string name, int value) { integers[name] = value; }
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	// The stand-in's own: the frames, the scene builders and the messages to the scripts.
	public static class Engine
	{
		// What makes each scene's objects, by scene name; a scene with none loads empty.
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		static bool building;

		// One frame: the scene load that the last one asked for, then Start for the behaviours that have
		// not started, then Update for all.
		public static void Frame()
		{
			if(SceneManager.pending != null)
			{
				Load();
			}
			SendAll("Start", false);
			SendAll("Update", true);
			Input.EndFrame();
		}

		// To the active, enabled behaviours that have started, or that have not.
		static void SendAll(string message, bool started)
		{
			foreach(MonoBehaviour behaviour in objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray())
			{
				if(!behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy && behaviour.enabled && behaviour.started == started)
				{
					behaviour.started = true;
					Send(behaviour, message);
				}
			}
		}

		// Every object goes, those kept across loads too, and no scene load is left pending.
		public static void Reset()
		{
			objects.ForEach(o => o.destroyed = true);
			objects.Clear();
			SceneManager.pending = null;
			Input.pointerHeld = false;
			Input.EndFrame();
		}

		static void Load()
		{
			foreach(GameObject o in objects.Where(o => !Kept(o)).ToArray())
			{
				o.destroyed = true;
				objects.Remove(o);
			}
			SceneManager.active = SceneManager.pending;
			SceneManager.pending = null;
			int first = objects.Count;
			Action build;
			building = true;
			if(scenes.TryGetValue(SceneManager.active, out build))
			{
				build();
			}
			building = false;
			foreach(GameObject root in objects.Skip(first).Where(o => o.transform.parent == null && o.activeSelf).ToArray())
			{
				Activate(root);
			}
		}

		static bool Kept(GameObject o)
		{
			return o.kept || (o.transform.parent != null && Kept(o.transform.parent.gameObject));
		}

		internal static IEnumerable<GameObject> Roots()
		{
			return objects.Where(o => o.transform.parent == null && !o.kept);
		}

		// Awake the first time, then OnEnable, for the object and its active children.
		internal static void Activate(GameObject o)
		{
			if(building || o.destroyed)
			{
				return;
			}
			foreach(MonoBehaviour behaviour in o.GetComponents<MonoBehaviour>())
			{
				Wake(behaviour);
			}
			for(int i = 0; i < o.transform.childCount; i++)
			{
				if(o.transform.GetChild(i).gameObject.activeSelf)
				{
					Activate(o.transform.GetChild(i).gameObject);
				}
			}
		}

		internal static void Wake(MonoBehaviour behaviour)
		{
			if(building)
			{
				return;
			}
			if(!behaviour.awoken)
			{
				behaviour.awoken = true;
				Send(behaviour, "Awake");
			}
			if(behaviour.enabled)
			{
				Send(behaviour, "OnEnable");
			}
		}

		static void Send(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(method != null)
			{
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;

		public GameObject[] GetRootGameObjects() { return Engine.Roots().ToArray(); }
	}

	public static class SceneManager
	{
		internal static string active = string.Empty, pending;

		// Takes effect with the next frame, as in Unity: until then the old scene stays.
		public static void LoadScene(string sceneName) { pending = sceneName; }

		public static Scene GetActiveScene() { return new Scene { name = active }; }
	}
}

namespace UnityEngine.UI
{
	// The scripts name this namespace but use none of its types.
	class Placeholder
	{
	}
}
