/*
 * Once Started is set, each touch of a LoadingFloor-tagged trigger places the ball 58 units above
 * that floor and launches it upward again.
 */
using UnityEngine;

public class LoadingBall : MonoBehaviour {
	public Rigidbody2D rb2D;
	public bool Started;
	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
	}
	
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D pCollider)
	{
		if(Started && pCollider.tag == "LoadingFloor")
		{
			Vector3 newPos = transform.position;
			newPos.y = pCollider.transform.position.y + 58f;

			transform.position = newPos;
			// Clearing velocity first keeps every bounce the same height.
			rb2D.velocity = Vector2.zero;
			rb2D.AddForce(new Vector2(0f, 240f), ForceMode2D.Impulse);
		}
	}
}
