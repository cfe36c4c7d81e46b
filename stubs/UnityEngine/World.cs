// Stand-in for the Unity player loop: the one scene, its frames (Start, Update, coroutines, 2D
// physics, then pending destroys), Instantiate's clone rules, SendMessage, and the text renderer
// that prints the scene in a terminal. Written from the game's calls, not from Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class World
	{
		/// <summary>
		/// Every frame advances a fixed 1/30 s here, unlike Unity, where deltaTime follows the real
		/// time between frames.
		/// </summary>
		public const float FrameTime = 1f / 30f;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Object> pending = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static int frameCount;

		/// <summary>Set by Application.Quit; the player stops.</summary>
		public static bool quit;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
		}

		/// <summary>Destroys the whole scene, as a new start of the player.</summary>
		public static void Reset()
		{
			foreach (var root in roots.ToList()) {
				Kill(root);
			}
			roots.Clear();
			pending.Clear();
			routines.Clear();
			touching.Clear();
			Time.timeScale = 1;
			Time.time = 0;
			quit = false;
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (var child in go.transform.children.ToList()) {
				foreach (var o in Tree(child.gameObject)) {
					yield return o;
				}
			}
		}

		/// <summary>Every object of the scene, active or not, parents before children.</summary>
		public static IEnumerable<GameObject> Objects()
		{
			return roots.ToList().SelectMany(Tree);
		}

		internal static IEnumerable<Component> Components()
		{
			return Objects().SelectMany(o => o.components.ToList()).Where(c => !c.destroyed);
		}

		static MethodInfo Method(Type type, string methodName, int arguments)
		{
			for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType) {
				var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == arguments);
				if (method != null) {
					return method;
				}
			}
			return null;
		}

		/// <summary>Calls a method found by name, whatever its access; an error in it is logged.</summary>
		static bool Call(MonoBehaviour target, string methodName, object[] args)
		{
			var method = Method(target.GetType(), methodName, args.Length);
			if (method == null) {
				return false;
			}
			try {
				method.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal static void Send(GameObject target, string methodName, object[] args, bool requireReceiver)
		{
			bool received = false;
			foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList()) {
				received |= Call(behaviour, methodName, args);
			}
			if (!received && requireReceiver) {
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + target.name);
			}
		}

		internal static void Awake(Component component)
		{
			var behaviour = component as MonoBehaviour;
			if (behaviour != null && !behaviour.awoken && !behaviour.destroyed) {
				behaviour.awoken = true;
				// Only Awake runs here, unlike Unity, which calls OnEnable on an enabled behaviour
				// right after its Awake.
				Call(behaviour, "Awake", new object[0]);
			}
		}

		internal static void AwakeTree(GameObject go)
		{
			foreach (var o in Tree(go).Where(o => o.activeInHierarchy).ToList()) {
				foreach (var component in o.components.ToList()) {
					Awake(component);
				}
			}
		}

		/// <summary>
		/// Clones the tree: new component instances, public fields copied (arrays too), references
		/// into the original tree pointed at their clones; then Awake on what is active.
		/// </summary>
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			var copy = CloneTree(original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (var pair in map.Where(p => p.Key is Component).ToList()) {
				for (var type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType) {
					// Only public fields are copied here, and a List or other class value stays
					// shared with the original, unlike Unity, which also copies serialized private
					// fields and serializable collections.
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
						field.SetValue(pair.Value, CopyValue(field.GetValue(pair.Key), map));
					}
				}
			}
			AwakeTree(copy);
			return copy;
		}

		static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			if (!original.activeSelf) {
				copy.SetActive(false);
			}
			if (parent != null) {
				copy.transform.parent = parent;
			}
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (var component in original.components.Where(c => !(c is Transform))) {
				var clone = (Component)Activator.CreateInstance(component.GetType());
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[component] = clone;
			}
			foreach (var child in original.transform.children) {
				CloneTree(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			var array = value as Array;
			if (array != null) {
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) {
					copy.SetValue(CopyValue(copy.GetValue(i), map), i);
				}
				return copy;
			}
			var obj = value as Object;
			return obj is not null && map.ContainsKey(obj) ? map[obj] : value;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			if (Step(routine)) {
				routines.Add(routine);
			}
		}

		static bool Step(Routine routine)
		{
			if (!routine.owner || !routine.owner.gameObject.activeInHierarchy || !routine.body.MoveNext()) {
				return false;
			}
			var wait = routine.body.Current as WaitForSeconds;
			routine.frame = frameCount;
			routine.until = Time.time + (wait == null ? 0 : wait.seconds);
			return true;
		}

		/// <summary>One frame of 1/30 s unscaled time.</summary>
		public static void Frame()
		{
			frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = Components().OfType<MonoBehaviour>().Where(b => b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy).ToList()).Count > 0) {
				foreach (var behaviour in fresh.Where(b => !b.started)) {
					behaviour.started = true;
					Call(behaviour, "Start", new object[0]);
				}
			}
			foreach (var behaviour in Components().OfType<MonoBehaviour>().ToList()) {
				if (behaviour.started && behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy) {
					Call(behaviour, "Update", new object[0]);
				}
			}
			foreach (var routine in routines.ToList()) {
				if (!routine.owner || !routine.owner.gameObject.activeInHierarchy) {
					routines.Remove(routine);
				} else if (routine.frame < frameCount && routine.until <= Time.time + 1e-4f && !Step(routine)) {
					routines.Remove(routine);
				}
			}
			// Physics runs after Update and coroutines here, unlike Unity, where the physics step
			// and its collision messages come before Update.
			Physics2D();
			foreach (var obj in pending.ToList()) {
				DestroyNow(obj);
			}
			pending.Clear();
		}

		static void DestroyNow(Object obj)
		{
			var go = obj as GameObject;
			// OnDestroy for each awoken behaviour that goes, before it is marked destroyed.
			var gone = go != null ? Tree(go).SelectMany(o => o.components) : new[] { obj as Component };
			// OnDisable is not sent before OnDestroy here, unlike Unity, which first disables an
			// active, enabled behaviour.
			foreach (var behaviour in gone.OfType<MonoBehaviour>().Where(b => b.awoken && !b.destroyed).ToList()) {
				Call(behaviour, "OnDestroy", new object[0]);
			}
			if (go != null) {
				go.transform.parent = null;
				roots.Remove(go);
				Kill(go);
			} else if (obj is Component component && !(obj is Transform)) {
				component.gameObject.components.Remove(component);
				component.destroyed = true;
			}
		}

		static void Kill(GameObject go)
		{
			foreach (var o in Tree(go)) {
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
		}

		static bool Overlap(GameObject a, GameObject b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position;
			Vector3 sa = a.GetComponent<BoxCollider2D>().size, sb = b.GetComponent<BoxCollider2D>().size;
			// Boxes are axis-aligned at the objects' centres with their sizes as given, unlike
			// Unity, which also applies the collider's offset and the transform's scale and
			// rotation.
			return Math.Abs(pa.x - pb.x) * 2 <= sa.x + sb.x && Math.Abs(pa.y - pb.y) * 2 <= sa.y + sb.y;
		}

		/// <summary>A pair that starts to overlap gets OnCollisionEnter2D on both objects.</summary>
		static void Physics2D()
		{
			var colliders = Objects().Where(o => o.activeInHierarchy && o.GetComponent<BoxCollider2D>() is BoxCollider2D c && c.enabled).ToList();
			foreach (var body in colliders.Where(o => o.GetComponent<Rigidbody2D>() != null)) {
				foreach (var other in colliders.Where(o => o != body)) {
					var pair = body.GetHashCode() < other.GetHashCode() ? (body, other) : (other, body);
					if (!Overlap(body, other)) {
						touching.Remove(pair);
					} else if (touching.Add(pair)) {
						// Only the entry message is sent here, unlike Unity, which also sends
						// OnCollisionStay2D while a pair touches and OnCollisionExit2D when it
						// parts.
						Send(body, "OnCollisionEnter2D", new object[] { new Collision2D { gameObject = other } }, false);
						Send(other, "OnCollisionEnter2D", new object[] { new Collision2D { gameObject = body } }, false);
					}
				}
			}
		}

		static string Path(GameObject go)
		{
			var parent = go.transform.parent;
			return parent == null ? go.name : Path(parent.gameObject) + "/" + go.name;
		}

		/// <summary>
		/// An active object by its name or the end of its path ("PopupOption(Clone)/Back"); where
		/// several fit, the one in front.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Objects().Where(o => o.activeInHierarchy && (o.name == name || Path(o).EndsWith("/" + name)))
				.OrderBy(o => o.transform.position.z).FirstOrDefault();
		}

		/// <summary>The active objects under UI Root: texts, sprite names, and [tap] where it takes taps.</summary>
		public static string Render()
		{
			var text = new StringBuilder();
			foreach (var root in roots.Where(r => r.name == "UI Root" && r.activeInHierarchy)) {
				Render(root, 0, text);
			}
			return text.ToString();
		}

		static bool Render(GameObject go, int depth, StringBuilder text)
		{
			var line = new StringBuilder();
			foreach (var component in go.components) {
				if (component is UILabel label && label.enabled) {
					line.Append(" \"" + label.text + "\"");
				} else if (component is TextMesh mesh) {
					line.Append(" \"" + mesh.text + "\"");
				} else if (component is SpriteRenderer sprite && sprite.sprite != null) {
					line.Append(" <" + sprite.sprite.name + ">");
				}
			}
			if (UICamera.TakesTaps(go)) {
				line.Append(" [tap]");
			}
			var children = new StringBuilder();
			foreach (var child in go.transform.children.Where(c => c.gameObject.activeInHierarchy)) {
				Render(child.gameObject, depth + 1, children);
			}
			if (line.Length == 0 && children.Length == 0 && depth > 0) {
				return false;
			}
			text.Append(new string(' ', depth * 2) + go.name + line + "\n").Append(children);
			return true;
		}
	}
}
