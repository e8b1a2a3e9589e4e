// Stands in for the Unity engine: only what the scripts and the example call.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using static System.MathF;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public static class Motion
	{
		extension(Vector3)
		{
			public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
			{
				float distance = Vector3.Distance(current, target);
				return distance <= maxDistanceDelta ? target : Vector3.Lerp(current, target, maxDistanceDelta / distance);
			}
		}

		extension(Quaternion)
		{
			public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
			{
				float angle = Acos(Min(Abs(Quaternion.Dot(from, to)), 1)) * 360 / PI;
				return angle <= maxDegreesDelta ? to : Quaternion.Slerp(from, to, maxDegreesDelta / angle);
			}
		}
	}

	public class Object
	{
		public string name;
		public bool destroyed;

		/// <summary>
		/// This stub marks the object at once, while Unity destroys it only after the current
		/// Update loop.
		/// </summary>
		public static void Destroy(Object obj) => obj.destroyed = true;
	}

	public class GameObject : Object
	{
		public Transform transform = new();

		public GameObject(string name) { this.name = name; }

		public T AddComponent<T>() where T : Component, new() => new() { gameObject = this };
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		/// <summary>
		/// This stub finds only non-public methods, on this component alone, and does nothing
		/// silently when the method is missing; Unity calls the method on every script of the
		/// GameObject and by default logs an error when none has it.
		/// </summary>
		public void SendMessage(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class MonoBehaviour : Component { }

	public class Transform : Object
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public Transform parent;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public enum KeyCode { None, F }

	public static class Input
	{
		public static KeyCode held;

		public static bool GetKey(KeyCode key) => key == held;
	}

	public class Animator : Component
	{
		public Dictionary<string, bool> bools = new();

		public void SetBool(string name, bool value) => bools[name] = value;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values are kept as one file per key in a PlayerPrefs folder under the working directory,
		/// not in Unity's platform store.
		/// </summary>
		public static int GetInt(string key) =>
			File.Exists("PlayerPrefs/" + key) ? int.Parse(File.ReadAllText("PlayerPrefs/" + key)) : 0;

		public static void SetInt(string key, int value)
		{
			Directory.CreateDirectory("PlayerPrefs");
			File.WriteAllText("PlayerPrefs/" + key, value + "");
		}
	}

	public class Texture : Object { }

	public class Material
	{
		public Texture mainTexture;
	}
}
