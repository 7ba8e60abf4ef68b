// A plain stand-in for the Unity engine, which can't be had here. It holds only the members that
// GamePlay and the example call, each doing the real work; no physics, rendering or scenes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3 (0, 0, 1);

		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		/// <summary>Moves at most maxDistanceDelta toward target and stops exactly at target.</summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = MathF.Sqrt (dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta)
				return target;
			float step = maxDistanceDelta / distance;
			return new Vector3 (current.x + dx * step, current.y + dy * step, current.z + dz * step);
		}

		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	/// <summary>The stand-in has no rotation, so Translate moves along the world axes.</summary>
	public class Transform {
		public Vector3 position;

		public void Translate (Vector3 translation)
		{
			position = new Vector3 (position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}

	public class GameObject {
		readonly List<Component> components = new List<Component> ();
		public string tag;
		public readonly Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {
	}

	public class Collider : Component {
	}

	public class Animation : Component {
		/// <summary>The clip that Play last started, or null.</summary>
		public string playing { get; private set; }

		public void Play (string animation)
		{
			playing = animation;
		}
	}

	public static class Time {
		/// <summary>Seconds since the last frame, set by whoever runs the frames.</summary>
		public static float deltaTime;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}

		public static int GetInt (string key) => ints.GetValueOrDefault (key);
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
