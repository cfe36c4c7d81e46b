using UnityEngine;

/// <summary>
/// Sets one axis of a transform's local position and keeps the other two.
/// </summary>
public static class TransformExtensions
{
	public static void SetLocalPositionX(this Transform transform, float x)
	{
		Vector3 position = transform.localPosition;
		transform.localPosition = new Vector3(x, position.y, position.z);
	}

	public static void SetLocalPositionY(this Transform transform, float y)
	{
		Vector3 position = transform.localPosition;
		transform.localPosition = new Vector3(position.x, y, position.z);
	}

	public static void SetLocalPositionZ(this Transform transform, float z)
	{
		Vector3 position = transform.localPosition;
		transform.localPosition = new Vector3(position.x, position.y, z);
	}
}
