using UnityEngine;

public class UpperCircle : MonoBehaviour {

	public GameObject Bar;

	// Update is called once per frame
	void Update () {
		Vector3 pos = Bar.transform.localPosition;
		// The offset grows with the bar's Y scale so the circle stays on the top edge; at scale
		// 2.25 it sits 480 units above the bar's position.
		pos += new Vector3(0,Bar.transform.localScale.y * 200f + 30f,0);

		transform.localPosition = pos;
	}
}
