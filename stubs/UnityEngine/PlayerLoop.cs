// Stand-in for the engine's frame loop, the one class here that is not Unity's own: the start and
// the tests step frames with it, and Reset gives a clean engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;

		internal IEnumerator routine;

		internal int frame;

		internal float resumeAt;
	}

	public static class PlayerLoop
	{
		private class Timer
		{
			internal float due;

			internal MonoBehaviour owner;

			internal Action action;
		}

		private static List<Coroutine> coroutines = new List<Coroutine>();

		private static List<Timer> timers = new List<Timer>();

		private static int frameCount;

		/// <summary>
		/// One frame of the given unscaled length: Start for scripts that have not started, Update,
		/// then due Invokes and the coroutines that may go on.
		/// </summary>
		public static void Step(float seconds = 1f / 60f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += seconds;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started && behaviour.Live)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started && behaviour.Live)
				{
					behaviour.Call("Update");
				}
			}
			foreach (Timer timer in timers.ToArray())
			{
				if (Time.time >= timer.due)
				{
					timers.Remove(timer);
					if ((object)timer.owner == null || !timer.owner.destroyed)
					{
						timer.action();
					}
				}
			}
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (coroutines.Contains(co) && frameCount > co.frame && Time.time >= co.resumeAt)
				{
					Advance(co);
				}
			}
		}

		/// <summary>
		/// Steps frames until that much unscaled time has passed.
		/// </summary>
		public static void Run(float seconds, float frame = 1f / 60f)
		{
			for (float t = 0f; t < seconds - frame / 2f; t += frame)
			{
				Step(frame);
			}
		}

		/// <summary>
		/// A clean engine: no objects, coroutines or timers, time at zero, empty PlayerPrefs and
		/// settings, and fresh ad, billing and localization stand-ins.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in GameObject.all.ToArray())
			{
				Object.Destroy(go);
			}
			coroutines.Clear();
			timers.Clear();
			frameCount = 0;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Time.time = 0f;
			Time.realtimeSinceStartup = 0f;
			PlayerPrefs.DeleteAll();
			Application.loadedLevel = 0;
			Application.loadedLevelName = string.Empty;
			Application.openedURL = null;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			AudioListener.volume = 1f;
			RenderSettings.fog = true;
			QualitySettings.SetQualityLevel(0);
			Input.mousePosition = new Vector3(0f, 0f, 0f);
			Resources.assets.Clear();
			AdLog.calls.Clear();
			UnityEngine.Advertisements.Advertisement.nextResult = UnityEngine.Advertisements.ShowResult.Finished;
			ChartboostSDK.Chartboost.Reset();
			AdMob.bannerShown = false;
			AppLovin.Reset();
			UnityEngine.Purchasing.UnityPurchasing.Reset();
			I2.Loc.LocalizationManager.Reset();
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void Stop(MonoBehaviour owner)
		{
			coroutines.RemoveAll(co => co.owner == owner);
		}

		internal static void After(float seconds, MonoBehaviour owner, Action action)
		{
			timers.Add(new Timer { due = Time.time + seconds, owner = owner, action = action });
		}

		/// <summary>
		/// Runs a coroutine to its next yield: WaitForSeconds resumes it after that much scaled
		/// time, anything else on the next frame. An exception ends it and is logged.
		/// </summary>
		private static void Advance(Coroutine co)
		{
			bool more;
			try
			{
				more = co.routine != null && co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				more = false;
			}
			if (!more || !coroutines.Contains(co))
			{
				coroutines.Remove(co);
				return;
			}
			co.frame = frameCount;
			co.resumeAt = co.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.all.ToArray())
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour behaviour)
					{
						behaviours.Add(behaviour);
					}
				}
			}
			return behaviours;
		}
	}
}
