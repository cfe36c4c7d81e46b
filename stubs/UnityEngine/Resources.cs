// Stand-in for Unity's Resources and its prefab assets: Load<GameObject>("Prefab/Name") reads
// Resources/Prefab/Name.json beside the program (the format is in the README) and builds the
// prefab outside the scene: it never wakes and FindObjectOfType does not see it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class Resources
	{
		static Dictionary<string, Type> types;

		/// <summary>Null where there is no such file.</summary>
		public static T Load<T>(string path) where T : Object
		{
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			// Any type but GameObject gives null here, unlike Unity, which also loads sprites,
			// sound clips and text assets.
			if (typeof(T) != typeof(GameObject) || !File.Exists(file)) {
				return null;
			}
			// Each call parses the file and builds a new prefab, unlike Unity, which hands back
			// the same asset object for the same path.
			var json = JsonDocument.Parse(File.ReadAllText(file)).RootElement;
			var root = Build(json, null);
			SetFields(json, root, root);
			return (T)(Object)root;
		}

		/// <summary>Frees nothing here.</summary>
		public static void UnloadUnusedAssets()
		{
		}

		static Type FindType(string name)
		{
			if (types == null) {
				types = new Dictionary<string, Type>();
				foreach (var type in AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types).Where(t => typeof(Component).IsAssignableFrom(t))) {
					types[type.Name] = type;
				}
			}
			return types[name];
		}

		static Type[] Types(Assembly assembly)
		{
			try {
				return assembly.GetTypes();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where(t => t != null).ToArray();
			}
		}

		static JsonElement[] Items(JsonElement json, string key)
		{
			JsonElement items;
			return json.TryGetProperty(key, out items) ? items.EnumerateArray().ToArray() : new JsonElement[0];
		}

		static GameObject Build(JsonElement json, GameObject parent)
		{
			JsonElement value;
			var go = new GameObject(json.GetProperty("name").GetString(), true);
			if (parent != null) {
				go.transform.parent = parent.transform;
			}
			if (json.TryGetProperty("active", out value) && !value.GetBoolean()) {
				go.SetActive(false);
			}
			if (json.TryGetProperty("tag", out value)) {
				go.tag = value.GetString();
			}
			if (json.TryGetProperty("position", out value)) {
				go.transform.localPosition = (Vector3)Convert(value, typeof(Vector3), go);
			}
			foreach (var component in Items(json, "components")) {
				go.AddComponent(FindType(component.GetProperty("type").GetString()));
			}
			foreach (var child in Items(json, "children")) {
				Build(child, go);
			}
			return go;
		}

		static void SetFields(JsonElement json, GameObject go, GameObject root)
		{
			var components = Items(json, "components");
			for (int i = 0; i < components.Length; i++) {
				var component = go.components[i + 1];
				foreach (var property in components[i].EnumerateObject().Where(p => p.Name != "type")) {
					var field = component.GetType().GetField(property.Name, BindingFlags.Instance | BindingFlags.Public);
					field.SetValue(component, Convert(property.Value, field.FieldType, root));
				}
			}
			var children = Items(json, "children");
			for (int i = 0; i < children.Length; i++) {
				SetFields(children[i], go.transform.GetChild(i).gameObject, root);
			}
		}

		/// <summary>
		/// A GameObject or component takes a path from the prefab's root ("" is the root); a
		/// Sprite takes a placeholder's name; arrays and vectors are JSON arrays.
		/// </summary>
		static object Convert(JsonElement value, Type type, GameObject root)
		{
			if (type == typeof(GameObject)) {
				return value.GetString() == "" ? root : root.transform.FindChild(value.GetString()).gameObject;
			}
			if (typeof(Component).IsAssignableFrom(type)) {
				return ((GameObject)Convert(value, typeof(GameObject), root)).GetComponent(type);
			}
			if (type == typeof(Sprite)) {
				return new Sprite(value.GetString());
			}
			if (type == typeof(Vector3)) {
				var v = value.EnumerateArray().Select(e => e.GetSingle()).ToArray();
				return new Vector3(v[0], v[1], v[2]);
			}
			if (type.IsArray) {
				var items = value.EnumerateArray().ToArray();
				var array = Array.CreateInstance(type.GetElementType(), items.Length);
				for (int i = 0; i < items.Length; i++) {
					array.SetValue(Convert(items[i], type.GetElementType(), root), i);
				}
				return array;
			}
			return JsonSerializer.Deserialize(value.GetRawText(), type);
		}
	}
}
