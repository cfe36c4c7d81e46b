// Stand-in for the iTween plug-in: ScaleTo and FadeTo take the object's scale, or its sprites'
// alpha, to the target over "time" seconds of scaled time. Written from the game's calls.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool fade;
	Vector3 from, to;
	float duration, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	static float Get(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	static void Begin(GameObject target, bool fade, Vector3 to, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.fade = fade;
		tween.from = fade ? new Vector3(Alpha(target), 0, 0) : target.transform.localScale;
		tween.to = to;
		tween.duration = Get(args, "time", 1);
	}

	static float Alpha(GameObject target)
	{
		var sprite = target.GetComponent<SpriteRenderer>();
		return sprite == null ? 1 : sprite.color.a;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		var scale = target.transform.localScale;
		Begin(target, false, new Vector3(Get(args, "x", scale.x), Get(args, "y", scale.y), Get(args, "z", scale.z)), args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Begin(target, true, new Vector3(Get(args, "amount", 0), 0, 0), args);
	}

	static IEnumerable<SpriteRenderer> Sprites(Transform node)
	{
		var sprite = node.GetComponent<SpriteRenderer>();
		if (sprite != null) {
			yield return sprite;
		}
		for (int i = 0; i < node.childCount; i++) {
			foreach (var child in Sprites(node.GetChild(i))) {
				yield return child;
			}
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : System.Math.Min(1, elapsed / duration);
		// Moves linearly and ignores every key but time, x, y, z and amount, while iTween eases
		// with easeOutExpo by default and also reads keys such as delay, easetype and oncomplete.
		var now = from + (to - from) * t;
		if (fade) {
			foreach (var sprite in Sprites(transform)) {
				sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, now.x);
			}
		} else {
			transform.localScale = now;
		}
		if (t >= 1) {
			Destroy(this);
		}
	}
}
