/*
 * Holds control points for a Spline curve, can repeat the first and last point twice so the curve
 * starts on the first and bends toward the last, and draws points and sampled curve positions as
 * gizmos.
 */
using UnityEngine;

public class SplineCurve  : MonoBehaviour {
	public bool TripleStartPoints;
	public bool TripleEndPoints;
	public Vector2[] Points;
	
	/// <summary>
	/// Start runs only in play mode, so editor gizmos before then use the points as entered.
	/// </summary>
	void Start()
	{
		if( TripleEndPoints ) 
		{
			Vector2[] newPoints = new Vector2[this.Points.Length + 2];
			for( int i = 0 ; i < this.Points.Length ; ++i ) 
			{
				newPoints[i] = this.Points[i];
			}
			newPoints[this.Points.Length] = this.Points[this.Points.Length-1];
			newPoints[this.Points.Length+1] = this.Points[this.Points.Length-1];
			this.Points = newPoints;
		}
		
		if( TripleStartPoints ) 
		{
			Vector2[] newPoints = new Vector2[this.Points.Length + 2];
			for( int i = 0 ; i < this.Points.Length ; ++i ) 
			{
				newPoints[i+2] = this.Points[i];
			}
			newPoints[0] = this.Points[0];
			newPoints[1] = this.Points[0];
			this.Points = newPoints;
		}
	}

	
	void OnDrawGizmosSelected()
	{
		Gizmos.color = new Color(1f,0f,0f,.5f);
		for( int i = 0 ; i < this.Points.Length ; ++i ) {
			Gizmos.DrawSphere(this.Points[i], 20f);
		}
		
		for(float u = 0; u <= 1.0f; u += 0.02f)
		{
			Gizmos.DrawSphere( Spline.Evaluate(this.Points, u), 10f );
		}
	}
}
