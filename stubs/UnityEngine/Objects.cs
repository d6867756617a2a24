// Stand-in for the Unity engine's object model: objects, game objects, components and the messages
// that the engine sends them. Activity is kept per object; a parent's state does not reach its
// children. PlayerLoop steps the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		/// <summary>
		/// As in Unity, a destroyed object equals null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				obj.Remove();
			}
		}

		public static void Destroy(Object obj, float t)
		{
			PlayerLoop.After(t, null, () => Destroy(obj));
		}

		internal virtual void Remove()
		{
			destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in GameObject.all)
			{
				T found = go.activeSelf ? go.GetComponent<T>() : null;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		internal bool kept;

		private bool active = true;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active && !destroyed; }
		}

		/// <summary>
		/// Activating wakes the components (Awake once, then OnEnable); deactivating stops their
		/// coroutines.
		/// </summary>
		public void SetActive(bool value)
		{
			if (value == active || destroyed)
			{
				return;
			}
			active = value;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour behaviour = c as MonoBehaviour;
				if (behaviour == null)
				{
					continue;
				}
				if (value)
				{
					behaviour.Wake();
				}
				else
				{
					PlayerLoop.Stop(behaviour);
				}
			}
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			if (activeSelf && c is MonoBehaviour behaviour)
			{
				behaviour.Wake();
			}
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T found && !c.destroyed)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>
		/// Calls the named method, public or private, on every script of this object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				(c as MonoBehaviour)?.Call(methodName, value);
			}
		}

		/// <summary>
		/// The first active object of that name.
		/// </summary>
		public static GameObject Find(string name)
		{
			return all.Find(go => go.activeSelf && go.name == name);
		}

		internal bool IsKept()
		{
			return kept || (transform.parent != null && transform.parent.gameObject.IsKept());
		}

		internal override void Remove()
		{
			destroyed = true;
			all.Remove(this);
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Remove();
			}
			foreach (Component c in components.ToArray())
			{
				c.Remove();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Remove()
		{
			destroyed = true;
			gameObject.components.Remove(this);
			if (this is MonoBehaviour behaviour)
			{
				PlayerLoop.Stop(behaviour);
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		internal bool Live
		{
			get { return !destroyed && enabled && gameObject.activeSelf; }
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
			if (Live)
			{
				Call("OnEnable");
			}
		}

		/// <summary>
		/// Sends a message as the engine does: any method of that name and arguments, private ones
		/// too. An exception in it is logged, and the frame goes on.
		/// </summary>
		internal object Call(string message, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.GetTypeArray(args), null);
			try
			{
				return method?.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return PlayerLoop.Start(this, routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Call(methodName));
		}

		public void StopAllCoroutines()
		{
			PlayerLoop.Stop(this);
		}

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.After(time, this, () => Call(methodName));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		/// <summary>
		/// Where the object faces; LookAt turns it.
		/// </summary>
		public Vector3 forward = new Vector3(0f, 0f, 1f);

		internal List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void LookAt(Vector3 worldPosition)
		{
			forward = (worldPosition - position).normalized;
		}
	}

	public class ScriptableObject : Object
	{
	}

	public static class Resources
	{
		/// <summary>
		/// The assets that the build's Resources folders hold, by path; none ship here.
		/// </summary>
		public static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path, Type systemTypeInstance)
		{
			return assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}
}
