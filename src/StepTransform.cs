using UnityEngine;

/// <summary>
/// Steps the local position and scale toward their targets at the given speeds, stopping on them.
/// </summary>
public class StepTransform : MonoBehaviour
{
	public float MoveSpeed;
	public float ScaleSpeed;
	public Vector3 TargetPosition;
	public Vector3 TargetScale;

	void Update()
	{
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, TargetPosition, MoveSpeed * Time.deltaTime);
		transform.localScale = Vector3.MoveTowards(transform.localScale, TargetScale, ScaleSpeed * Time.deltaTime);
	}
}
