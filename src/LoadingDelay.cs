/*
 * When this sphere first touches a LoadingFloor trigger, it starts Sphere2 and Sphere3 bouncing,
 * staggered, by giving each gravity, its LoadingBall Started flag and an upward impulse.
 */
using UnityEngine;

public class LoadingDelay : MonoBehaviour {
	public Rigidbody2D rb2D;
	public Rigidbody2D Sphere2;
	public Rigidbody2D Sphere3;
	public bool StartedOtherSpheres;
	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
	}
	
	void Update () {
		
	}

	void Sphere2Start()
	{
		Sphere2.gravityScale = 100;
		Sphere2.GetComponent<LoadingBall>().Started = true;
		Sphere2.velocity = Vector2.zero;
		Sphere2.AddForce(new Vector2(0f, 240f), ForceMode2D.Impulse);
	}
	void Sphere3Start()
	{
		Sphere3.gravityScale = 100;
		Sphere3.GetComponent<LoadingBall>().Started = true;
		Sphere3.velocity = Vector2.zero;
		Sphere3.AddForce(new Vector2(0f, 240f), ForceMode2D.Impulse);
	}
	void OnTriggerEnter2D(Collider2D pCollider)
	{
		if(pCollider.tag == "LoadingFloor" && !StartedOtherSpheres)
		{
			// Set first so later floor touches never schedule the starts again.
			StartedOtherSpheres = true;
			// Invoke looks the methods up by name, so renaming them stops these delayed starts.
			Invoke("Sphere2Start", 0.11f);
			Invoke("Sphere3Start", 0.22f);
		}
	}
}
