using UnityEngine;

/// <summary>
/// Keeps the camera distance behind and height above its target, looking at it. The variants
/// with a letter or a 1 are the same follow on other goats.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;

	private void LateUpdate()
	{
		if (target == null)
		{
			return;
		}
		transform.position = target.position - target.forward * distance + new Vector3(0f, height, 0f);
		transform.LookAt(target);
	}
}
