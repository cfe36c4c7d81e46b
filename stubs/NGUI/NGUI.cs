// Stand-in for the NGUI plug-in: UILabel, UIRoot, and UICamera's taps and hovers. A tap lands on
// the centre of the named object; the enabled, non-zero BoxCollider in front (lowest world z)
// that holds that point takes it. Written from the game's calls, not from NGUI.
using System;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UIRoot : MonoBehaviour
{
	public enum Scaling
	{
		PixelPerfect,
		FixedSize,
	}

	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualHeight = 1280;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;
}

public static class UICamera
{
	static GameObject hovered;

	static bool HoldsTap(GameObject go)
	{
		var box = go.GetComponent<BoxCollider>();
		return box != null && box.enabled && box.size.x != 0 && box.size.y != 0;
	}

	/// <summary>True where the object is active and has an enabled, non-zero BoxCollider.</summary>
	public static bool TakesTaps(GameObject go)
	{
		return go.activeInHierarchy && HoldsTap(go);
	}

	/// <summary>What a tap on the object lands on; null where it has no collider to tap.</summary>
	public static GameObject Land(GameObject go)
	{
		if (!TakesTaps(go)) {
			return null;
		}
		var point = go.transform.position;
		return World.Objects().Where(o => TakesTaps(o) && o.transform.position.z < point.z && Holds(o, point))
			.OrderBy(o => o.transform.position.z).FirstOrDefault() ?? go;
	}

	static bool Holds(GameObject go, Vector3 point)
	{
		Vector3 centre = go.transform.position, size = go.GetComponent<BoxCollider>().size;
		return Math.Abs(point.x - centre.x) * 2 <= Math.Abs(size.x) && Math.Abs(point.y - centre.y) * 2 <= Math.Abs(size.y);
	}

	/// <summary>OnPress(true), OnClick, OnPress(false) to what the tap lands on.</summary>
	public static void Tap(GameObject go)
	{
		var target = Land(go);
		if (target != null) {
			World.Send(target, "OnPress", new object[] { true }, false);
			World.Send(target, "OnClick", new object[0], false);
			World.Send(target, "OnPress", new object[] { false }, false);
		}
	}

	public static void Hover(GameObject go)
	{
		var target = Land(go);
		if (hovered != null && hovered != target) {
			World.Send(hovered, "OnHover", new object[] { false }, false);
		}
		hovered = target;
		if (target != null) {
			World.Send(target, "OnHover", new object[] { true }, false);
		}
	}
}
