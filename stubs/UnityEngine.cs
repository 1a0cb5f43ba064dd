// Stand-in for the Unity engine and its UI Text: only what the scripts call, and what a host
// playing Unity's part needs to build a scene and send it Start and trigger events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal static readonly List<Component> _live = new List<Component>();

		// The newest live component of type T.
		public static T FindObjectOfType<T>() where T : Object
		{
			return _live.OfType<T>().LastOrDefault();
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> _components = new List<Component>();
		public string name;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			_components.Add(component);
			_live.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return _components.FirstOrDefault(type.IsInstanceOfType);
		}

		// Calls methodName, private or public, on each component that has it.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in _components.ToList())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)gameObject.GetComponent(typeof(T));
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collider : Component
	{
	}

	public struct WheelFrictionCurve
	{
		public float stiffness { get; set; }
	}

	public class WheelCollider : Collider
	{
		public WheelFrictionCurve forwardFriction { get; set; }
		public WheelFrictionCurve sidewaysFriction { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Prefs kept in the file "playerprefs" in the working directory, one key=value a line.
	public static class PlayerPrefs
	{
		const string FileName = "playerprefs";
		static Dictionary<string, string> _prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				return _prefs ??= File.Exists(FileName) ? File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			}
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public sealed class SerializeField : Attribute
	{
	}

	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
