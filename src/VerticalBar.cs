/*
 * Sets a bar's difficulty by level number. Each level writes fixed speeds, targets and ranges into
 * the StepTransform and into the MovingPlatform and ZRotate components on the same object. Start
 * must cache those components before LoadLevel runs. Only level 0 sets a full baseline; later
 * levels change a few values on top of it, and numbers above 7 change nothing but Level.
 */
using UnityEngine;

public class VerticalBar : MonoBehaviour {

	public int Level;

	public StepTransform Bar;

	private MovingPlatform _movingPlatform;
	private ZRotate _zRotate;

	// Use this for initialization
	void Start () {
		_movingPlatform = GetComponent<MovingPlatform>();
		_zRotate = GetComponent<ZRotate>();
	}
	
	/// <summary>
	/// Pre-increments, so from Level 2 this loads level 3; repeated calls from 0 apply cases 1, 2,
	/// 3 and on in order, each building on the last.
	/// </summary>
	public void LevelUp(){
		LoadLevel(++Level);
	}

	public void LoadLevel(int pNum){
		Level = pNum;
		switch(pNum){
		case 0:
			Bar.MoveSpeed = 800f;
			Bar.ScaleSpeed = 4f;

			Bar.TargetScale = new Vector3(1f,2.25f,1f);
			Bar.TargetPosition = new Vector3(0f,50,0f);

			// Stops motion and repositions before the new path is set, so loading level 0 also
			// restarts the bar from any later level.
			_movingPlatform.EndMove();
			transform.localPosition = new Vector3(0f,405,0f);
			_movingPlatform.Speed = 50f;
			_movingPlatform.StartPos = new Vector2(800f,-100f);
			_movingPlatform.EndPos = new Vector2(800f,-350f);



			_zRotate.EndRotating();
			_zRotate.Reset();

			break;
		case 1:
			Bar.MoveSpeed = 100f;
			Bar.ScaleSpeed = 0.5f;

			Bar.TargetScale = new Vector3(1f,1.5f,1f);
			Bar.TargetPosition = new Vector3(0f,200f,0f);
			break;
		case 2:
			Bar.TargetScale = new Vector3(1f,1f,1f);
			Bar.TargetPosition = new Vector3(0f,100f,0f);
			break;
		case 3:
			_movingPlatform.BeginMove();
			break;
		case 4:
			_movingPlatform.Speed=100f;
			break;
		case 5:
			_movingPlatform.StartPos = new Vector2(800f,-50f);
			_movingPlatform.EndPos = new Vector2(800f,-500f);
			break;
		case 6:
			// MinRot above MaxRot makes the swing cross 0 degrees, moving through a 4 degree arc
			// between 358 and 2.
			_zRotate.MinRot = 358f;
			_zRotate.MaxRot = 2f;
			_zRotate.RotSpeed = 2f;
			_zRotate.StartRotating();
			break;
		case 7:
			_zRotate.MinRot = 355f;
			_zRotate.MaxRot = 5f;
			_zRotate.RotSpeed = 5f;
			break;
		}
	}

	/// <summary>
	/// The editor also sends Reset when the component is added, before Start and with Bar unset;
	/// then only Level is set.
	/// </summary>
	public void Reset(){
		Level = 0;
		if (Bar == null) return;
		// Fetches the components first, because Reset can run before Start; then it applies level
		// 0.
		Start();
		LoadLevel(0);
	}
}
