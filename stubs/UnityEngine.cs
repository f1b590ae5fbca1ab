// Stand-in for the Unity engine, the host program, which is not rebuilt here: only the members
// that src/ and example/ call. Engine.Frame plays one frame of the scene; Engine.Clear empties it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class HideInInspector : Attribute { }
	public struct Ray { }
	public struct RaycastHit { }
	public class Sprite { }
	public struct Rect { public Rect(float x, float y, float width, float height) { } }
	public enum KeyCode { F, R }

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}
	public static class Time { public static float deltaTime, timeScale = 1; }
	public class WaitForSeconds { public readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
	}

	public class Transform
	{
		public Vector3 position, localEulerAngles;
		public Vector3 forward
		{
			get { double yaw = localEulerAngles.y * Math.PI / 180; return new Vector3((float)Math.Sin(yaw), 0, (float)Math.Cos(yaw)); }
		}
	}

	public class GameObject
	{
		public Transform transform { get; } = new Transform();
		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			Engine.scene.Add(component);
			return component;
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal bool started;
		List<(IEnumerator routine, double due)> routines = new List<(IEnumerator, double)>();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add((routine, Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal void Resume()
		{
			var waiting = routines.ToArray();
			routines.Clear();
			foreach (var (routine, due) in waiting)
				if (due > Engine.time) routines.Add((routine, due)); else StartCoroutine(routine);
		}
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static float GetAxis(string name) { return axes.TryGetValue(name, out var value) ? value : 0; }

		// The device's part: a key pressed or released shows in the next frame only.
		public static void Press(KeyCode key) { down.Add(key); }
		public static void Release(KeyCode key) { up.Add(key); }
		public static void SetAxis(string name, float value) { axes[name] = value; }
		internal static void EndFrame() { down.Clear(); up.Clear(); }
	}

	public static class GUI
	{
		public static readonly List<string> Labels = new List<string>();
		public static Rect Window(int id, Rect rect, Action<int> function, string title) { function(id); return rect; }
		public static void Label(Rect rect, string text) { Labels.Add(text); }
		public static void FocusWindow(int id) { }
	}

	public static class Engine
	{
		internal static readonly List<MonoBehaviour> scene = new List<MonoBehaviour>();
		internal static double time;

		public static void Clear() { scene.Clear(); Time.timeScale = 1; }

		public static void Frame(float seconds)
		{
			foreach (var c in scene.ToArray()) if (!c.started) { c.started = true; Call(c, "Start"); }
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			if (Time.timeScale > 0) foreach (var c in scene.ToArray()) Call(c, "FixedUpdate");
			foreach (var c in scene.ToArray()) Call(c, "Update");
			foreach (var c in scene.ToArray()) c.Resume();
			GUI.Labels.Clear();
			foreach (var c in scene.ToArray()) Call(c, "OnGUI");
			Input.EndFrame();
		}

		// Unity's messages are private methods, called by name.
		static void Call(MonoBehaviour c, string message)
		{
			c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider
	{
		public float minValue, maxValue = 1;
		float current;
		public float value { get { return current; } set { current = Math.Clamp(value, minValue, maxValue); } }
	}
}
