// Stand-in for the Unity engine's player loop. Unity calls the scripts' messages itself; here a
// host (the tests, the example) drives the frames, the clicks, the triggers and the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static Scene? pendingScene;
		private static double fixedTime;
		private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>The build scenes' names by build index, as the host names them.</summary>
		public static string[] SceneNames = new string[0];
		/// <summary>What the scripts asked of the engine that a player would see or hear.</summary>
		public static readonly List<AudioClip> ClipsPlayed = new List<AudioClip>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static int QualityLevel;
		/// <summary>What EventSystem.IsPointerOverGameObject answers.</summary>
		public static bool PointerOverUI;
		/// <summary>What the screen shows, one colour all over, for Texture2D.ReadPixels.</summary>
		public static Color ScreenColor;

		/// <summary>An empty scene 0, empty PlayerPrefs, the clock at zero and no service calls.</summary>
		public static void Reset()
		{
			foreach (var g in objects.ToArray())
				Remove(g);
			destroyQueue.Clear();
			coroutines.Clear();
			pendingScene = null;
			fixedTime = 0;
			PlayerPrefs.DeleteAll();
			Time.Reset();
			Random.random = new System.Random(1);
			Input.EndFrame();
			SceneManager.active = SceneManager.SceneAt(0);
			Application.targetFrameRate = -1;
			ClipsPlayed.Clear();
			OpenedUrls.Clear();
			QualityLevel = 0;
			PointerOverUI = false;
			ScreenColor = default;
			AudioListener.volume = 1f;
			Advertisement.Reset();
			Social.Reset();
			AndroidJavaObject.Calls.Clear();
		}

		/// <summary>Takes a template out of the scene: it runs nothing and Instantiate copies it into the scene.</summary>
		public static GameObject MakePrefab(GameObject template)
		{
			objects.Remove(template);
			foreach (var child in template.transform.children)
				MakePrefab(child.gameObject);
			return template;
		}

		public static void Frames(int count, float seconds = 1f / 60f)
		{
			for (int i = 0; i < count; i++)
				Frame(seconds);
		}

		/// <summary>One frame: Awake, Start, Update, FixedUpdate per 0.02 s, coroutines, LateUpdate, then destroys and scene loads.</summary>
		public static void Frame(float seconds = 1f / 60f)
		{
			Time.Advance(seconds);
			var live = Live().ToList();
			foreach (var c in live.Where(c => !c.awoken && IsLive(c)))
			{
				c.awoken = true;
				Call(c, "Awake");
			}
			foreach (var c in live.Where(c => !c.started && IsLive(c)))
			{
				c.started = true;
				Call(c, "Start");
			}
			Each(live, "Update");
			for (fixedTime += Time.deltaTime; fixedTime >= 0.02; fixedTime -= 0.02)
				Each(live, "FixedUpdate");
			foreach (var co in coroutines.ToArray())
			{
				if (!co.owner || !co.owner.gameObject.activeInHierarchy)
					coroutines.Remove(co);
				else if (co.Ready)
				{
					co.Step();
					if (co.done)
						coroutines.Remove(co);
				}
			}
			Each(live, "LateUpdate");
			Input.EndFrame();
			EndOfFrame();
		}

		/// <summary>Clicks the object: its OnMouseDown, with mouse button 0 held unless another button clicks.</summary>
		public static void Click(GameObject target, bool leftButton = true)
		{
			Input.clickHeld = leftButton;
			try
			{
				foreach (var c in target.components.Where(IsLive).ToArray())
					Call(c, "OnMouseDown");
			}
			finally
			{
				Input.clickHeld = false;
			}
		}

		/// <summary>The trigger of one object touches another: OnTriggerEnter with the other's Collider.</summary>
		public static void Touch(GameObject trigger, GameObject other)
		{
			Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
			foreach (var c in trigger.components.Where(IsLive).ToArray())
				Invoke(c, FindMethod(c.GetType(), "OnTriggerEnter", 1), collider);
		}

		/// <summary>Input for the next frame: mouse button 0 pressed, held or released, the pointer, named buttons.</summary>
		public static void SetInput(bool mouseDown = false, bool mouseHeld = false, bool mouseUp = false, Vector3? mousePosition = null, params string[] buttonsDown)
		{
			Input.mouseDown = mouseDown;
			Input.mouseHeld = mouseHeld || mouseDown;
			Input.mouseUp = mouseUp;
			Input.mousePosition = mousePosition ?? Input.mousePosition;
			Input.buttonsDown.UnionWith(buttonsDown);
		}

		private static IEnumerable<Component> Live() => objects.ToArray().SelectMany(g => g.components.ToArray()).Where(IsLive);

		private static bool IsLive(Component c) => c && c.gameObject.activeInHierarchy && !(c is Behaviour b && !b.enabled) && objects.Contains(c.gameObject);

		private static void Each(List<Component> live, string message)
		{
			foreach (var c in live.Where(c => c.started && IsLive(c)))
				Call(c, message);
		}

		private static void Call(Component c, string message)
		{
			if (Invoke(c, FindMethod(c.GetType(), message, 0)) is IEnumerator routine && c is MonoBehaviour mb)
				mb.StartCoroutine(routine);
		}

		private static object Invoke(Component c, MethodInfo method, params object[] args)
		{
			try
			{
				return method?.Invoke(c, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			if (methods.TryGetValue((type, name, parameters), out var found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
			return methods[(type, name, parameters)] = found;
		}

		private static void EndOfFrame()
		{
			foreach (var obj in destroyQueue.ToArray())
				Remove(obj);
			destroyQueue.Clear();
			if (pendingScene is Scene scene)
			{
				pendingScene = null;
				foreach (var g in objects.Where(g => g.transform.parent == null && !g.keptOnLoad).ToArray())
					Remove(g);
				coroutines.RemoveAll(co => !co.owner);
				SceneManager.active = scene;
			}
		}

		private static void Remove(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component c)
				c.gameObject?.components.Remove(c);
			if (obj is GameObject g)
			{
				objects.Remove(g);
				foreach (var component in g.components)
					component.destroyed = true;
				foreach (var child in g.transform.children.ToArray())
					Remove(child.gameObject);
			}
		}
	}

	/// <summary>A running coroutine; it resumes after null (next frame), WaitForSeconds or WaitForSecondsRealtime.</summary>
	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		private readonly IEnumerator routine;
		internal bool done;
		private int yieldFrame;
		private double resumeAt;
		private bool realtime;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready => Time.frameCount > yieldFrame && (realtime ? Time.unscaledNow : Time.now) >= resumeAt;

		internal void Step()
		{
			done = !routine.MoveNext();
			yieldFrame = Time.frameCount;
			realtime = routine.Current is WaitForSecondsRealtime;
			resumeAt = routine.Current is WaitForSeconds w ? Time.now + w.seconds
				: routine.Current is WaitForSecondsRealtime r ? Time.unscaledNow + r.seconds : 0;
		}
	}
}
