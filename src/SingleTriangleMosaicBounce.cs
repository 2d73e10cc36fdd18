/*
 * Builds the same interlocking triangle mosaic as SingleTriangleMosaic but with UVs on a finer
 * step, then animates it in two independent ways. Every half second the material's texture offset
 * moves diagonally by one UV step, scrolling the texture under the fixed triangles. Separately, a
 * background Image eases its colour through HSB space toward a new random target every six
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;


[RequireComponent (typeof(MeshFilter))]
[RequireComponent (typeof(MeshRenderer))]

public class SingleTriangleMosaicBounce : MonoBehaviour
{
	
	private MeshFilter _meshFilter;
	
	private float lastUpdate = 0;
	
	private float _offsetX = 0;
	private float _offsetY = 0;
	
	private float[] bArray = new float[6400];
	
	private Color32[] colors = new Color32[25002];
	
	//UPDATE
	private float hCur = 0;
	private float sCur = 0;
	private float bCur = 0;
	
	/// <summary>
	/// Time.time at which the current six-second colour leg ends. Starting at 0 makes the first
	/// Update pick a target.
	/// </summary>
	private float targetTime = 0;
	
	private float hTarget = 0;
	
	private float sTarget = 0;
	private float bTarget = 0;

	/// <summary>
	/// Per-second rates: each is the leg's total change divided by its six-second length.
	/// </summary>
	private float hDelta = 0;
	private float sDelta = 0;
	private float bDelta = 0;
	
	/// <summary>
	/// Must be assigned, since Update writes its colour every frame.
	/// </summary>
	public Image BG;
	
	// Use this for initialization
	void Start()
	{
		_meshFilter = GetComponent<MeshFilter>();
		_meshFilter.mesh = new Mesh();

		
		// Same grid as the still mosaic: 39 × 39 cells, each with six unshared vertices.
		Vector3[] verts = new Vector3[25002];
		int[] indices = new int[25002];
		Color32[] colors = new Color32[25002];
		Vector2[] uvs = new Vector2[25002];
		Vector3[] normals = new Vector3[25002];
		
		int curVert = 0;
		
		float curY = 0;
		float curXOffset = 0;
		
		for (int j = 0; j < 40; j++)
		{
			curY = j;

			//first row, zero offset on x, 0.5 offset for second etc
			if (j % 2 == 0)
			{
				curXOffset = 0;
			}
			else
			{
				curXOffset = -0.5f;
			}
			
			for (int i = 0; i < 40; i++)
			{
				if (j < 39 && i < 39)
				{
					if (j % 2 == 0)
					{
						verts[curVert] = new Vector3(i, curY, 0);
						verts[curVert + 1] = new Vector3(i - 0.5f, curY + 1, 0);
						verts[curVert + 2] = new Vector3(i + 0.5f, curY + 1, 0);

						verts[curVert + 3] = new Vector3(i, curY, 0);
						verts[curVert + 4] = new Vector3(i + 0.5f, curY + 1, 0);
						verts[curVert + 5] = new Vector3(i + 1, curY, 0);

						indices[curVert] = curVert;
						indices[curVert + 1] = curVert + 1;
						indices[curVert + 2] = curVert + 2;
						indices[curVert + 3] = curVert + 3;
						indices[curVert + 4] = curVert + 4;
						indices[curVert + 5] = curVert + 5;
						
						// UVs step by 0.001953125 per cell. The second triangle samples 200 steps
						// further along u, so for i = 0 it reads u = 0.390625, and the two halves
						// of a cell pick distant texture points.
						uvs[curVert] = new Vector2(i * 0.001953125f, j * 0.001953125f);
						uvs[curVert + 1] = uvs[curVert];
						uvs[curVert + 2] = uvs[curVert];
					
						uvs[curVert + 3] = new Vector2((i + 200f) * 0.001953125f, j * 0.001953125f);
						uvs[curVert + 4] = uvs[curVert + 3];
						uvs[curVert + 5] = uvs[curVert + 3];
						
					}
					else
					{
						verts[curVert] = new Vector3(i - 0.5f, curY, 0);
						verts[curVert + 1] = new Vector3(i, curY + 1, 0);
						verts[curVert + 2] = new Vector3(i + 0.5f, curY, 0);

						verts[curVert + 3] = new Vector3(i + 0.5f, curY, 0);
						verts[curVert + 4] = new Vector3(i, curY + 1, 0);
						verts[curVert + 5] = new Vector3(i + 1, curY + 1, 0);

						indices[curVert] = curVert;
						indices[curVert + 1] = curVert + 1;
						indices[curVert + 2] = curVert + 2;
						indices[curVert + 3] = curVert + 3;
						indices[curVert + 4] = curVert + 4;
						indices[curVert + 5] = curVert + 5;

						uvs[curVert] = new Vector2(i * 0.001953125f, j * 0.001953125f);
						uvs[curVert + 1] = uvs[curVert];
						uvs[curVert + 2] = uvs[curVert];
					
						uvs[curVert + 3] = new Vector2((i + 200f) * 0.001953125f, j * 0.001953125f);
						uvs[curVert + 4] = uvs[curVert + 3];
						uvs[curVert + 5] = uvs[curVert + 3];
					}

					// Each cell's colours go on its own six vertices before curVert moves on.
					colors[curVert + 0] = new Color32((byte)Random.Range(0, 255), (byte)Random.Range(0, 255), (byte)Random.Range(0, 255), 255);
					colors[curVert + 1] = colors[curVert + 0];
					colors[curVert + 2] = colors[curVert + 0];
				
					colors[curVert + 3] = new Color32((byte)Random.Range(0, 255), (byte)Random.Range(0, 255), (byte)Random.Range(0, 255), 255);
					colors[curVert + 4] = colors[curVert + 3];
					colors[curVert + 5] = colors[curVert + 3];

					curVert += 6;
				}
			}
			

		}
		
		_meshFilter.mesh.vertices = verts;
		_meshFilter.mesh.SetIndices(indices, MeshTopology.Triangles, 0);
		_meshFilter.mesh.colors32 = colors;
		_meshFilter.mesh.uv = uvs;
		_meshFilter.mesh.normals = normals;


	}
	
	// Update is called once per frame
	void Update()
	{
		if (Time.time >= lastUpdate + 0.5f)
		{
			// Adding 0.5 instead of copying Time.time keeps a fixed cadence: after a stall,
			// successive frames each take one step until the schedule catches up.
			lastUpdate = lastUpdate + 0.5f;
			
			// The offset step equals one cell's UV step, so each tick shifts the texture by
			// exactly one grid cell on both axes.
			_offsetX += 0.001953125f;
			_offsetY += 0.001953125f;

			// Renderer.material gives this object its own material instance, so other objects
			// using the same material are not scrolled.
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2(_offsetX, _offsetY);

		}
		
		//COLOR UPDATE
		if (Time.time >= targetTime)
		{
			targetTime = Time.time + 6;
			
			// Snapping to the old target discards drift from summing frame times before the next
			// leg starts.
			hCur = hTarget;
			sCur = sTarget;
			bCur = bTarget;
			
			hTarget = Random.RandomRange(0.0f, 1.0f);
			
			// Retries until the hue moves by at least 0.2 so each leg shows a visible shift.
			// Starting from 0.5, only values below 0.3 or above 0.7 pass.
			while (Mathf.Abs(hTarget - hCur) < 0.2f)
			{
				hTarget = Random.RandomRange(0.0f, 1.0f);
			}
			
			sTarget = Random.RandomRange(0.4f, 0.47f);
			bTarget = Random.RandomRange(0.15f, 0.37f);
			
			// For example, hue 0.1 to 0.7 gives 0.1 per second, reaching the target as the six
			// seconds end.
			hDelta = (hTarget - hCur) / 6;
			sDelta = (sTarget - sCur) / 6;
			bDelta = (bTarget - bCur) / 6;
		}
		
			// Integrated every frame, outside the timer checks, so the background changes smoothly
			// between legs.
			hCur += hDelta * Time.deltaTime;
			sCur += sDelta * Time.deltaTime;
			bCur += bDelta * Time.deltaTime;
			
			HSBColor hsb = new HSBColor(hCur, sCur, bCur);
			Color c = hsb.ToColor();
			
			BG.color = c;

	}
}
