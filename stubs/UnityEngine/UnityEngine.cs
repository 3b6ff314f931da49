// A plain stand-in for the Unity engine, which can't be had here and is not rebuilt. It holds only
// the members that the scripts in src/ use, and what the engine's side (example/ and tests/) needs
// to build a scene and run it: that side sets the frame's time, the mouse, the main camera and where
// each collider lies on the screen, and loads the scene that Application.LoadLevel asked for.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string tag = "Untagged";
		private bool active = true;
		private readonly List<Component> components = new List<Component>();

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T found) { return found; }
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is Collider collider) { Physics.colliders.Add(collider); }
			return component;
		}

		/// <summary>Calls the method of that name, public or not, on each component that has it, as the engine calls Start, Update, OnGUI and OnTriggerEnter.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) { method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value }); }
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Sprite
	{
		public string name;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUILayer : Behaviour { }

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public static Camera main;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public float farClipPlane = 1000;

		/// <summary>The ray starts at the screen point; Physics.Raycast tests it against each collider's place on the screen.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public class Collider : Component
	{
		/// <summary>Where the engine's side lays this collider on the screen.</summary>
		public Rect screenRect;
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		internal static readonly List<Collider> colliders = new List<Collider>();

		/// <summary>Hits the collider of an active object under the ray's screen point, the one added last when several are.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			for (int i = colliders.Count - 1; i >= 0; i--)
			{
				if (colliders[i].gameObject.activeSelf && colliders[i].screenRect.Contains(ray.origin))
				{
					hitInfo.collider = colliders[i];
					return true;
				}
			}
			return false;
		}
	}

	public class GUISkin
	{
		public string name;
	}

	public class GUIStyle
	{
		public static implicit operator GUIStyle(string name)
		{
			return new GUIStyle();
		}
	}

	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>Nothing is drawn here; the engine's side reads GUI.skin and the script's state.</summary>
		public static void Box(Rect position, string text, GUIStyle style) { }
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

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		/// <summary>The mouse button released in this frame, -1 for none; the engine's side sets it.</summary>
		public static int buttonUp = -1;

		public static bool GetMouseButtonUp(int button)
		{
			return button == buttonUp;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>The scene asked for by LoadLevel, by index or name, for the engine's side to load; null when none was.</summary>
		public static string requestedLevel;

		public static void LoadLevel(int index)
		{
			requestedLevel = index.ToString();
		}

		public static void LoadLevel(string name)
		{
			requestedLevel = name;
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public class Material
	{
		private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 offset)
		{
			offsets[name] = offset;
		}

		public Vector2 GetTextureOffset(string name)
		{
			Vector2 offset;
			offsets.TryGetValue(name, out offset);
			return offset;
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>An int from min up to max, max left out.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}
