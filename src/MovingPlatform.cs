using UnityEngine;

/// <summary>
/// Moves back and forth between the world positions StartPos and EndPos while it moves. The end it
/// is bound for is read every frame, so new positions take effect at once.
/// </summary>
public class MovingPlatform : MonoBehaviour
{
	public float Speed;
	public Vector2 StartPos;
	public Vector2 EndPos;

	private bool _moving;
	private bool _towardEnd = true;

	void Update()
	{
		if (_moving)
		{
			Vector3 target = _towardEnd ? EndPos : StartPos;
			Vector3 pos = Vector3.MoveTowards(transform.position, target, Speed * Time.deltaTime);
			transform.position = pos;
			// Once there, it turns round for the other end.
			if (pos == target) _towardEnd = !_towardEnd;
		}
	}

	public void BeginMove()
	{
		_moving = true;
	}

	public void EndMove()
	{
		_moving = false;
	}
}
