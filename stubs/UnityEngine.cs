// Stand-in for the Unity engine and NGUI, which are not rebuilt here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject { public bool activeSelf = true; public void SetActive (bool value) { activeSelf = value; } }

	public class WaitForSeconds { public float seconds; public WaitForSeconds (float seconds) { this.seconds = seconds; } }

	public class MonoBehaviour
	{
		public GameObject gameObject = new GameObject();
		List<IEnumerator> coroutines = new List<IEnumerator>();

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add(routine);
		}

		public void StopCoroutine (string methodName)
		{
			// This stub stops coroutines started from an IEnumerator by method name, unlike Unity,
			// where a name stops only coroutines started with that name.
			coroutines.RemoveAll(routine => routine.GetType().Name.StartsWith($"<{methodName}>"));
		}

		public void Frame (float seconds)
		{
			foreach (IEnumerator routine in coroutines.ToArray())
			{
				// Any yield other than WaitForSeconds throws here, unlike Unity.
				WaitForSeconds wait = (WaitForSeconds)routine.Current;
				wait.seconds -= seconds;
				if (wait.seconds <= 0f && !routine.MoveNext())
					coroutines.Remove(routine);
			}
		}
	}

	public static class Application
	{
		public static string absoluteURL;
		public static int streamedBytes, gameBytes;
		public static object loadedLevel;

		public static float GetStreamProgressForLevel (string levelName) { return Math.Min(1f, (float)streamedBytes / gameBytes); }
		public static void OpenURL (string url) { Console.WriteLine("Opened " + url); }
		public static void LoadLevel (object level) { loadedLevel = level; Console.WriteLine("Loaded level " + level); }
	}

	public static class Mathf { public static int RoundToInt (float value) { return (int)Math.Round(value); } }
	public static class Debug { public static void Log (object message) { Console.WriteLine(message); } }
}

public class UILabel : UnityEngine.MonoBehaviour { public string text; }
public class UISlider : UnityEngine.MonoBehaviour { public float value; }
