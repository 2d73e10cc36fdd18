/*
 * Swings the local z rotation back and forth between MinRot and MaxRot at RotSpeed degrees per
 * second while _rotating is set. StopAtTarget halts the swing at the next end it reaches.
 */
using UnityEngine;

public class ZRotate : MonoBehaviour {

	public float MinRot,MaxRot,RotSpeed;
	public bool StopAtTarget;
	public bool RotatingClockwise = true;
	public bool _rotating;


	// Update is called once per frame
	void Update () {
		if(_rotating){
			if(RotatingClockwise){
				Quaternion temp = transform.localRotation;
				temp = Quaternion.Euler(temp.eulerAngles + new Vector3(0,0, RotSpeed * Time.deltaTime));
				transform.localRotation = temp;
				if(transform.localRotation.eulerAngles.z >= MaxRot){
					// Euler z is read from 0 to 360, so with MinRot 358 and MaxRot 2 a z of 358
					// still passes the >= 2 test. This 10 degree window only turns back near
					// MaxRot.
					if(Mathf.Abs(transform.localRotation.eulerAngles.z - MaxRot) <= 10){
						transform.localRotation = Quaternion.Euler(0,0,MaxRot);
						RotatingClockwise = false;
						if(StopAtTarget){
							EndRotating();
						}					
					}
				}
			}
			else{
				Quaternion temp = transform.localRotation;
				temp = Quaternion.Euler(temp.eulerAngles - new Vector3(0,0, RotSpeed * Time.deltaTime));
				transform.localRotation = temp;
				if(transform.localRotation.eulerAngles.z <= MinRot){
					if(Mathf.Abs(transform.localRotation.eulerAngles.z - MinRot) <= 10){
						transform.localRotation = Quaternion.Euler(0,0,MinRot);
						RotatingClockwise = true;
						if(StopAtTarget){
							EndRotating();
						}					
					}
				}				
			}
		}
	}

	public void StartRotating(){
		_rotating = true;
	}

	public void EndRotating(){
		_rotating = false;
	}

	public void Reset(){
		// Sets the world rotation, and leaves the rotating state and direction unchanged.
		transform.rotation = Quaternion.identity;
	}
}
