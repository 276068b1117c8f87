// Stand-in for the Unity engine's player: its frame loop and scene loading, driven by a host
// program that builds each scene's objects in code. No engine is run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		// Builds the objects of the named scene; the host sets it.
		public static Action<string> sceneBuilder;
		public static string sceneName;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string pendingScene;

		// Drops the current scene's objects and builds the named scene.
		public static void LoadScene (string name)
		{
			objects.Clear ();
			pendingScene = null;
			sceneName = name;
			sceneBuilder (name);
		}

		// One frame: Start for each behaviour that has not started, then Update for each, then the
		// scene load that a script asked for during the frame.
		public static void RunFrame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var behaviours = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var behaviour in behaviours.Where (b => !b.started)) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
			foreach (var behaviour in behaviours)
				Call (behaviour, "Update");
			if (pendingScene != null)
				LoadScene (pendingScene);
		}

		static void Call (MonoBehaviour behaviour, string message)
		{
			var method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (behaviour, null);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// As in Unity, the scene is loaded at the end of the frame.
		public static void LoadScene (string sceneName)
		{
			Player.pendingScene = sceneName;
		}
	}
}
