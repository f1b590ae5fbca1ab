// Stand-in for the Unity engine, the host, which is not rebuilt: only what src/ and example/ call.
// Engine.Frame plays one frame of the scene; Engine.Clear empties it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class HideInInspector : Attribute { }
	public struct Ray { } public struct RaycastHit { } public class Sprite { }
	public struct Rect { public Rect(float x, float y, float width, float height) { } }
	public enum KeyCode { F, R }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
	public static class Time { public static float deltaTime, timeScale = 1; }
	public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	}

	public class Transform
	{
		public Vector3 position, localEulerAngles;
		/// <summary>
		/// Forward here follows only the y angle and ignores x and z, unlike Unity's, which follows
		/// the whole rotation.
		/// </summary>
		public Vector3 forward => new(MathF.Sin(yaw), 0, MathF.Cos(yaw));
		float yaw => localEulerAngles.y * MathF.PI / 180;
	}

	public class GameObject
	{
		public Transform transform { get; } = new();
		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var c = new T { gameObject = this }; Engine.scene.Add(c); return c;
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
	}

	// Press, Release and SetAxis are the device's part; a key shows in the next frame only.
	public static class Input
	{
		internal static HashSet<KeyCode> down = new(), up = new();
		static Dictionary<string, float> axes = new();
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static float GetAxis(string name) => axes.GetValueOrDefault(name);
		public static void Press(KeyCode key) => down.Add(key);
		public static void Release(KeyCode key) => up.Add(key);
		public static void SetAxis(string name, float value) => axes[name] = value;
	}

	public static class GUI
	{
		public static List<string> Labels = new();
		public static Rect Window(int id, Rect rect, Action<int> function, string title) { function(id); return rect; }
		public static void Label(Rect rect, string text) => Labels.Add(text);
		/// <summary>
		/// Empty in this stub, so no window takes focus, unlike Unity's.
		/// </summary>
		public static void FocusWindow(int id) { }
	}

	public static class Engine
	{
		internal static List<MonoBehaviour> scene = new();
		internal static List<(IEnumerator, double)> routines = new();
		internal static double time;

		public static void Clear() { scene.Clear(); routines.Clear(); Time.timeScale = 1; }

		public static void Frame(float seconds)
		{
			foreach (var c in scene.FindAll(c => !c.started)) { c.started = true; Call(c, "Start"); }
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			// FixedUpdate runs once per frame here while timeScale is above 0, unlike Unity, which
			// runs it on a fixed timestep, zero or more times a frame.
			if (Time.timeScale > 0) CallAll("FixedUpdate");
			CallAll("Update");
			var waiting = routines.ToArray();
			routines.Clear();
			foreach (var (routine, due) in waiting)
				if (due > time) routines.Add((routine, due)); else Run(routine);
			GUI.Labels.Clear();
			CallAll("OnGUI");
			Input.down.Clear(); Input.up.Clear();
		}

		internal static void Run(IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static void CallAll(string message) { foreach (var c in scene.ToArray()) Call(c, message); }

		// Unity's messages are private methods, called by name.
		static void Call(MonoBehaviour c, string message) =>
			c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
	}
}

namespace UnityEngine.UI
{
	public class Slider
	{
		public float minValue, maxValue = 1;
		float current;
		public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
	}
}
