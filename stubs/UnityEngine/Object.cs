// Stand-in for the Unity engine's object model (UnityEngine.Object, Component, Behaviour,
// MonoBehaviour, ScriptableObject, GameObject). Unity itself cannot run here; this plays it at the
// plainest level: objects, components, the MonoBehaviour life, Invoke and coroutines. The frame
// loop, scenes and resources live in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// A destroyed object compares equal to null, as in Unity.
		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public static bool operator ==(Object x, Object y)
		{
			if (IsNull(x) || IsNull(y))
				return IsNull(x) && IsNull(y);
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			// This stub writes the short type name, as "Player (GameObject)". Unity writes the
			// full name, as "Player (UnityEngine.GameObject)".
			return name + " (" + GetType().Name + ")";
		}

		/// <summary>
		/// This stub destroys the object at once, while Unity waits until the end of the current
		/// frame. Destroying a Transform here marks it destroyed, where Unity refuses with an
		/// error.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (IsNull(obj))
				return;
			if (obj is GameObject go)
				go.DestroyHierarchy();
			else if (obj is Component c && !(c is Transform))
				c.gameObject.RemoveComponent(c);
			else
				obj.destroyed = true;
		}

		/// <summary>The live components of that type, in creation order.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			// This stub searches only components, so a GameObject or ScriptableObject type finds
			// nothing, unlike Unity.
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T t && !c.destroyed)
							found.Add(t);
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			T[] found = FindObjectsOfType<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// For a child, this stub keeps its root. Unity keeps only root objects and just warns
			// when given a child.
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.transform.root.gameObject.keptOnLoad = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return Engine.Clone(original, null);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return Engine.Clone(original, parent);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Engine.Clone(original, null, position, rotation);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public bool CompareTag(string tag)
		{
			return owner.CompareTag(tag);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (this is MonoBehaviour mb)
					mb.SyncEnabled();
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal bool enabledCalled;

		// Called when enabled changes: delivers OnEnable or OnDisable if the object is live.
		internal void SyncEnabled()
		{
			if (!awoken || destroyed || !owner.activeInHierarchy)
				return;
			if (enabled && !enabledCalled)
			{
				enabledCalled = true;
				Engine.Message(this, "OnEnable");
			}
			else if (!enabled && enabledCalled)
			{
				enabledCalled = false;
				Engine.Message(this, "OnDisable");
			}
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, time = Time.time + time });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == (object)this && c.methodName == methodName)
					c.stopped = true;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null)
				routine.stopped = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == (object)this)
					c.stopped = true;
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			// Unlike Unity, this stub sends no Awake or OnEnable to the new instance.
			return (T)Activator.CreateInstance(typeof(T), true);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal Transform transformComponent;
		bool activeFlag = true;
		internal bool keptOnLoad;
		internal bool isAsset;

		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transformComponent = new Transform();
			Attach(transformComponent);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return transformComponent; } }
		public bool activeSelf { get { return activeFlag; } }

		public bool activeInHierarchy
		{
			get
			{
				if (isAsset || destroyed)
					return false;
				for (Transform t = transformComponent; t != null; t = t.parent)
					if (!t.gameObject.activeFlag)
						return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (activeFlag == value || destroyed)
				return;
			bool wasLive = activeInHierarchy;
			activeFlag = value;
			if (!wasLive && activeInHierarchy)
				Engine.Activate(this);
			else if (wasLive && !activeInHierarchy)
				Engine.Deactivate(this);
		}

		public bool CompareTag(string tag)
		{
			// An undefined tag simply gives false here. Unity reports an error for it.
			return this.tag == tag;
		}

		/// <summary>The first live object of that name.</summary>
		public static GameObject Find(string name)
		{
			// This stub matches the whole name only. Unity also accepts a path with slashes
			// through the hierarchy.
			return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed)
					return found;
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			if (c is Transform t)
			{
				// A RectTransform takes the place of the plain Transform, as in Unity.
				transformComponent.ReplaceWith(t);
				components[0] = t;
				transformComponent = t;
				t.owner = this;
				return t;
			}
			Attach(c);
			if (c is MonoBehaviour && activeInHierarchy && Engine.building == 0)
				Engine.Activate(this);
			return c;
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		internal void RemoveComponent(Component c)
		{
			if (c is MonoBehaviour mb && mb.awoken)
			{
				if (mb.enabledCalled)
				{
					mb.enabledCalled = false;
					Engine.Message(mb, "OnDisable");
				}
				Engine.Message(mb, "OnDestroy");
			}
			Engine.Forget(c);
			components.Remove(c);
			c.destroyed = true;
		}

		internal void DestroyHierarchy()
		{
			if (destroyed)
				return;
			if (activeInHierarchy)
				Engine.Deactivate(this);
			foreach (Transform child in transformComponent.Children())
				child.gameObject.DestroyHierarchy();
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour mb && mb.awoken)
					Engine.Message(mb, "OnDestroy");
				Engine.Forget(c);
				c.destroyed = true;
			}
			transformComponent.SetParent(null);
			destroyed = true;
			Engine.objects.Remove(this);
		}
	}
}
