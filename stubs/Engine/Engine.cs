// Stand-in for the Unity engine's static services: Time, Input, PlayerPrefs, Application, scenes,
// quality, resources, gizmos, logging, the yield instructions and the event system.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now, unscaledNow;
		internal static int frameCount;
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float time => (float)now;

		internal static void Advance(float seconds)
		{
			frameCount++;
			deltaTime = seconds * timeScale;
			now += deltaTime;
			unscaledNow += seconds;
		}

		internal static void Reset()
		{
			now = unscaledNow = 0;
			frameCount = 0;
			timeScale = 1f;
			deltaTime = 0f;
		}
	}

	public static class Input
	{
		internal static bool mouseDown, mouseHeld, mouseUp, clickHeld;
		internal static readonly HashSet<string> buttonsDown = new HashSet<string>();
		public static bool multiTouchEnabled = true;
		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// Only the name mouse 0 is known here, and it answers for a held button or a click; every
		/// other key name gives false, whereas Unity reads the named key from the keyboard.
		/// </summary>
		public static bool GetKey(string name) => name == "mouse 0" && (mouseHeld || clickHeld);
		public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButton(int button) => button == 0 && (mouseHeld || clickHeld);
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

		internal static void EndFrame()
		{
			mouseDown = mouseHeld = mouseUp = false;
			buttonsDown.Clear();
		}
	}

	/// <summary>Values by key, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static int targetFrameRate = -1;

		/// <summary>A folder of this machine's temporary files, made on first use.</summary>
		public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ZombieDriveData")).FullName;

		public static void LoadLevel(int index) => SceneManager.LoadScene(index);
		public static void LoadLevel(string name) => SceneManager.LoadScene(name);
		public static void OpenURL(string url) => EngineHost.OpenedUrls.Add(url);
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) => EngineHost.QualityLevel = index;
	}

	public static class Resources
	{
		/// <summary>
		/// The stub's body is empty and it returns nothing; Unity unloads assets that nothing
		/// references and returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine(message);
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>The stand-in draws nothing, so the routine resumes after the coroutines of the next frame.</summary>
	public class WaitForEndOfFrame { }

	public class WaitForSecondsRealtime
	{
		internal readonly float seconds;
		public WaitForSecondsRealtime(float time) => seconds = time;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TextAreaAttribute : Attribute
	{
		public TextAreaAttribute(int minLines, int maxLines) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; }
		public string name { get; }

		internal Scene(int buildIndex, string name)
		{
			this.buildIndex = buildIndex;
			this.name = name;
		}
	}

	/// <summary>A load takes effect at the end of the frame; the host then builds the new scene's objects.</summary>
	public static class SceneManager
	{
		internal static Scene active = SceneAt(0);
		public static Scene GetActiveScene() => active;
		public static void LoadScene(int sceneBuildIndex) => EngineHost.pendingScene = SceneAt(sceneBuildIndex);
		/// <summary>
		/// An index past the build scenes still loads here, as a scene named Scene plus the index;
		/// Unity logs an error for such an index and loads nothing.
		/// </summary>
		internal static Scene SceneAt(int index) => new Scene(index, index < EngineHost.SceneNames.Length ? EngineHost.SceneNames[index] : "Scene" + index);
		/// <summary>A name that is not a build scene logs an error and leaves the current scene running.</summary>
		public static void LoadScene(string sceneName)
		{
			int index = Array.IndexOf(EngineHost.SceneNames, sceneName);
			if (index < 0)
				Debug.LogError($"Scene '{sceneName}' is not in the build scenes and cannot be loaded");
			else
				EngineHost.pendingScene = SceneAt(index);
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current { get; } = new EventSystem();
		public bool IsPointerOverGameObject() => EngineHost.PointerOverUI;
	}
}
