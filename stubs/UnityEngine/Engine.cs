// Stand-in for the Unity engine's player loop. `UnityEngine.Engine` is not part of Unity: it is the
// small host API through which a host program plays Unity's part (steps frames, registers how each
// scene's objects are built, registers resources, delivers messages such as OnMouseUpAsButton) and
// through which tests start from an empty world.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double time;
		}

		// Times are compared with this slack, so a delay of 0.2 s ends on the tenth 0.02 s frame.
		const double Slack = 1e-4;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider2D, Collider2D)> overlaps = new HashSet<(Collider2D, Collider2D)>();
		internal static int building;
		internal static int frame;
		internal static string activeScene = string.Empty;
		static string pendingScene;
		static bool inFrame;

		/// <summary>Raised by Reset, so the other stand-ins can empty their state too.</summary>
		internal static event Action resetting;

		#region Host API

		/// <summary>Registers how the scene's objects are made; LoadScene runs it.</summary>
		public static void AddScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>Registers an asset for Resources.Load. A GameObject becomes a prefab: it leaves
		/// the scene, never runs and survives scene loads.</summary>
		public static void AddResource(string path, Object obj)
		{
			resources[NormalizePath(path)] = obj;
			if (obj is GameObject go)
				MakeAsset(go);
		}

		/// <summary>Runs one frame: Start, Update, Invoke, coroutines, then 2D trigger enters.</summary>
		public static void Step(float deltaTime)
		{
			frame++;
			inFrame = true;
			Time.Advance(deltaTime);
			try
			{
				List<MonoBehaviour> live = LiveBehaviours();
				foreach (MonoBehaviour mb in live)
				{
					if (!mb.started && mb.enabledCalled && !mb.destroyed)
					{
						mb.started = true;
						Message(mb, "Start");
					}
				}
				foreach (MonoBehaviour mb in live)
					if (mb.started && mb.enabledCalled && !mb.destroyed)
						Message(mb, "Update");

				foreach (Invocation i in invokes.Where(i => i.time <= Time.timeAsDouble + Slack).OrderBy(i => i.time).ToList())
				{
					invokes.Remove(i);
					if (!i.target.destroyed)
						Message(i.target, i.method);
				}

				foreach (Coroutine c in coroutines.ToList())
				{
					if (c.done || c.stopped)
						continue;
					if (c.waitFor != null)
					{
						if (!c.waitFor.done && !c.waitFor.stopped)
							continue;
						c.waitFor = null;
					}
					else if (frame < c.resumeFrame || Time.timeAsDouble + Slack < c.resumeTime)
						continue;
					Advance(c);
				}
				coroutines.RemoveAll(c => c.done || c.stopped);

				Triggers();
			}
			finally
			{
				inFrame = false;
			}
			if (pendingScene != null)
			{
				string scene = pendingScene;
				pendingScene = null;
				LoadScene(scene);
			}
		}

		/// <summary>Steps frames of the given length until that much time has passed.</summary>
		public static void Run(float seconds, float step = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--)
				Step(step);
		}

		/// <summary>Empties the world: objects, scenes, resources, time, PlayerPrefs and the device
		/// settings, so each test starts clean.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList())
				Object.Destroy(go);
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			overlaps.Clear();
			scenes.Clear();
			resources.Clear();
			activeScene = string.Empty;
			pendingScene = null;
			building = 0;
			frame = 0;
			Time.Reset();
			PlayerPrefs.DeleteAll();
			Application.Reset();
			Input.touchCount = 0;
			SystemInfo.Reset();
			Social.Active = new SocialPlatforms.Local();
			resetting?.Invoke();
		}

		/// <summary>Delivers a message (OnMouseUpAsButton, OnApplicationFocus, an animation event...)
		/// to the live components of go, or of every object when go is null.</summary>
		public static void Send(GameObject go, string message, object arg = null)
		{
			IEnumerable<GameObject> targets = go == null ? objects.ToList() : new[] { go };
			foreach (GameObject target in targets)
			{
				if (!target.activeInHierarchy)
					continue;
				foreach (MonoBehaviour mb in target.components.OfType<MonoBehaviour>().ToList())
					if (mb.awoken && !mb.destroyed)
						Message(mb, message, arg);
			}
		}

		#endregion

		#region Scenes and resources

		internal static void LoadScene(string name)
		{
			if (inFrame)
			{
				// As in Unity, the load completes after the current frame.
				pendingScene = name;
				return;
			}
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Debug.Log("Loading scene " + name);
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keptOnLoad).ToList())
				Object.Destroy(go);
			activeScene = name;
			building++;
			try
			{
				scenes[name]();
			}
			finally
			{
				building--;
			}
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList())
				Activate(go);
			SceneManagement.SceneManager.Loaded(name);
		}

		internal static Object Load(string path)
		{
			Object o;
			return resources.TryGetValue(NormalizePath(path), out o) ? o : null;
		}

		static string NormalizePath(string path)
		{
			return path.Replace('\\', '/');
		}

		internal static void MakeAsset(GameObject go)
		{
			go.isAsset = true;
			foreach (Transform child in go.transform.Children())
				MakeAsset(child.gameObject);
			objects.Remove(go);
		}

		#endregion

		#region Life

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour mb && mb.enabledCalled)
							live.Add(mb);
			return live;
		}

		static IEnumerable<GameObject> Hierarchy(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.Children())
				foreach (GameObject g in Hierarchy(child.gameObject))
					yield return g;
		}

		/// <summary>Awake and OnEnable for what has just become live, deferred while a scene or a
		/// clone is being built, so fields are set first, as in Unity.</summary>
		internal static void Activate(GameObject root)
		{
			if (building > 0)
				return;
			foreach (GameObject go in Hierarchy(root).ToList())
			{
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				{
					if (mb.destroyed || !go.activeInHierarchy)
						continue;
					if (!mb.awoken)
					{
						mb.awoken = true;
						Message(mb, "Awake");
					}
					if (!mb.destroyed && mb.enabled && !mb.enabledCalled && go.activeInHierarchy)
					{
						mb.enabledCalled = true;
						Message(mb, "OnEnable");
					}
				}
			}
		}

		/// <summary>OnDisable for what is no longer live; its coroutines stop, as in Unity.</summary>
		internal static void Deactivate(GameObject root)
		{
			foreach (GameObject go in Hierarchy(root).ToList())
			{
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				{
					foreach (Coroutine c in coroutines)
						if (c.owner == (object)mb)
							c.stopped = true;
					if (mb.enabledCalled)
					{
						mb.enabledCalled = false;
						Message(mb, "OnDisable");
					}
				}
			}
		}

		internal static void Forget(Component c)
		{
			invokes.RemoveAll(i => i.target == (object)c);
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)c)
					co.stopped = true;
		}

		/// <summary>Finds a method by name on the type or its bases, private ones too.</summary>
		internal static MethodInfo FindMethod(Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m))
				return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name);
			methods[(type, name)] = m;
			return m;
		}

		/// <summary>Calls a message by name if the component has it. An exception is logged and the
		/// frame goes on, as in Unity.</summary>
		internal static void Message(MonoBehaviour mb, string name, object arg = null)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null)
				return;
			try
			{
				object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
				// A Start written as a coroutine runs as one.
				if (result is IEnumerator routine)
					StartCoroutine(mb, routine, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		#endregion

		#region Coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(owner, routine, methodName);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			while (!c.stopped)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					c.stopped = true;
					break;
				}
				if (c.stopped)
					break;
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0)
						break;
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				c.waitFor = yielded as Coroutine;
				c.resumeFrame = frame + 1;
				c.resumeTime = yielded is WaitForSeconds w ? Time.timeAsDouble + w.seconds : 0.0;
				return;
			}
			c.done = true;
		}

		#endregion

		#region Instantiate

		internal static T Clone<T>(T original, Transform parent, Vector3? position = null, Quaternion? rotation = null) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
				return (T)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);

			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone;
			building++;
			try
			{
				clone = CloneTree(source, map);
				foreach (KeyValuePair<object, object> pair in map.ToList())
					if (pair.Key is Component)
						CopyFields(pair.Key, pair.Value, map);
				clone.name = source.name + "(Clone)";
				if (parent != null)
					clone.transform.SetParent(parent, false);
				if (position.HasValue)
					clone.transform.position = position.Value;
				if (rotation.HasValue)
					clone.transform.rotation = rotation.Value;
			}
			finally
			{
				building--;
			}
			if (clone.activeInHierarchy)
				Activate(clone);
			return (T)map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.layer = source.layer;
			if (!source.activeSelf)
				go.SetActive(false);
			if (source.transform is RectTransform)
				go.AddComponent<RectTransform>();
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(copy);
				if (c is Behaviour b)
					((Behaviour)copy).enabled = b.enabled;
				map[c] = copy;
			}
			foreach (Transform child in source.transform.Children())
				CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
			return go;
		}

		// Copies the fields Unity would serialize (public or [SerializeField]), pointing references
		// to objects inside the cloned hierarchy at their clones.
		static void CopyFields(object source, object target, Dictionary<object, object> map)
		{
			for (Type t = source.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField)) || f.IsNotSerialized || !Serializable(f.FieldType))
						continue;
					f.SetValue(target, Remap(f.GetValue(source), map));
				}
			}
		}

		// The field types Unity serializes; a field of another type (a Dictionary, a delegate)
		// keeps the value its constructor gave the clone.
		static bool Serializable(Type t)
		{
			if (t.IsArray)
				return Serializable(t.GetElementType());
			if (t.IsGenericType)
				return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false);
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			object mapped;
			if (value is Object && map.TryGetValue(value, out mapped))
				return mapped;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		#endregion

		#region Physics 2D

		static void Triggers()
		{
			List<Collider2D> colliders = Colliders().ToList();

			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));

			HashSet<(Collider2D, Collider2D)> before = overlaps;
			overlaps = now;
			foreach ((Collider2D a, Collider2D b) in now)
			{
				if (before.Contains((a, b)))
					continue;
				SendTrigger(a, b);
				SendTrigger(b, a);
			}
		}

		static void SendTrigger(Collider2D self, Collider2D other)
		{
			if (self.destroyed || !self.gameObject.activeInHierarchy)
				return;
			foreach (MonoBehaviour mb in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (mb.enabledCalled && !mb.destroyed)
					Message(mb, "OnTriggerEnter2D", other);
		}

		internal static IEnumerable<Collider2D> Colliders()
		{
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider2D col && col.enabled)
							yield return col;
		}

		#endregion
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly string methodName;
		internal bool stopped;
		internal bool done;
		internal int resumeFrame;
		internal double resumeTime;
		internal Coroutine waitFor;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			this.methodName = methodName;
			stack.Push(routine);
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
