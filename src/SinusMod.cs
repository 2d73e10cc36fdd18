using UnityEngine;

/// <summary>
/// Feeds a decaying amplitude into the material's _Mod property. Hit raises it, and it then eases
/// back toward 1.
/// </summary>
public class SinusMod : MonoBehaviour
{
	public static SinusMod Instance;
	
	private Material mat;
	
	public float CurAmp;

	// Use this for initialization
	void Start()
	{
		Instance = this;
		mat = GetComponent<Renderer>().material;
	}
	
	// Update is called once per frame
	void Update()
	{
		// Decays by 1% per frame but stops once it is at or below 1, so the resting amplitude
		// stays just under 1 and the decay speed depends on frame rate.
		if (CurAmp > 1)
		{
			CurAmp *= 0.99f;
		}
		
		mat.SetFloat("_Mod", CurAmp);

	}
	
	public static void Hit()
	{
		// Needs Start to have run first, since Instance is only set there.
		Instance.CurAmp = 3;
	}
}
