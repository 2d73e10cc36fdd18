using UnityEngine;

/// <summary>
/// Copies the world positions of the children of the "splines" child into SplinePoints and draws
/// them as gizmos when the object is selected in the editor.
/// </summary>
public class SplineFromGameObjects : MonoBehaviour
{

	public Vector2[] SplinePoints;
	
	// Use this for initialization
	void Start()
	{
		// Throws if there is no child named "splines". The points are stored once here so
		// per-frame code can read the array without looking them up again.
		GameObject splineGO = transform.FindChild("splines").gameObject;
		SplinePoints = new Vector2[splineGO.transform.childCount];
		
		// store in array since Find and TransformPoint methods where garbage collecting pretty bad
		for (int i = 0; i < splineGO.transform.childCount; i++)
		{
			// The z of each world position is dropped when it is stored as a Vector2.
			SplinePoints[i] = splineGO.transform.GetChild(i).transform.position;
		}
	}
	
	void OnDrawGizmosSelected()
	{
		Gizmos.color = new Color(1, 0, 0, 0.5f);
		
		GameObject splineGO = transform.FindChild("splines").gameObject;
		// The array is rebuilt on every gizmo draw, so moving points in the editor shows up at
		// once.
		SplinePoints = new Vector2[splineGO.transform.childCount];
		
		for (int i = 0; i < splineGO.transform.childCount; i++)
		{
			SplinePoints[i] = splineGO.transform.GetChild(i).transform.position;
		}
		
		for (int i = 0; i < SplinePoints.Length; i++)
		{
			Gizmos.DrawSphere(SplinePoints[i], 200);
		}
		
		//draw the actual spline
		for (float t = 0; t <= 1.0f; t += 0.02f)
		{
			Gizmos.DrawSphere(Spline.Evaluate(SplinePoints, t), 10);
		}
	}
}
