/*
 * Builds a flat mesh of interlocking triangles laid out row by row on a unit grid. Every triangle
 * gets its own three vertices, so it carries one flat random colour. Start creates the geometry,
 * UVs and colours once. Update then writes a fresh set of random colours to the same vertices
 * about once a second and leaves positions untouched.
 */
using UnityEngine;


[RequireComponent (typeof(MeshRenderer))]
[RequireComponent (typeof(MeshFilter))]

public class SingleTriangleMosaic : MonoBehaviour
{
	
	private MeshFilter _meshFilter;
	
	private float lastUpdate = 0;
	
	private float _offsetX = 0;
	private float _offsetY = 0;
	
	// Use this for initialization
	void Start()
	{
		_meshFilter = GetComponent<MeshFilter>();
		_meshFilter.mesh = new Mesh();

		
		// Arrays are sized well above need: only 39 × 39 cells × 6 vertices = 9126 slots are
		// written, and the rest keep default values.
		Vector3[] verts = new Vector3[25002];
		int[] indices = new int[25002];
		Color32[] colors = new Color32[25002];
		Vector2[] uvs = new Vector2[25002];
		Vector3[] normals = new Vector3[25002];
		
		int curVert = 0;
		
		float curY = 0;
		float curXOffset = 0;
		
		// Both loops run to 40, but only indices 0 to 38 emit cells, giving 39 rows of 39 cells.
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
					// In even rows the first triangle's apex sits on y = j. For example, j = 0, i
					// = 2 gives (2,0),(1.5,1),(2.5,1), then (2,0),(2.5,1),(3,0). Odd rows flip
					// this so their first apex sits on y = j + 1 and the rows interlock.
					if (j % 2 == 0)
					{
						verts[curVert] = new Vector3(i, curY, 0);
						verts[curVert + 1] = new Vector3(i - 0.5f, curY + 1, 0);
						verts[curVert + 2] = new Vector3(i + 0.5f, curY + 1, 0);

						verts[curVert + 3] = new Vector3(i, curY, 0);
						verts[curVert + 4] = new Vector3(i + 0.5f, curY + 1, 0);
						verts[curVert + 5] = new Vector3(i + 1, curY, 0);

						// Indices number the vertices in order, so no vertex is shared between
						// triangles.
						indices[curVert] = curVert;
						indices[curVert + 1] = curVert + 1;
						indices[curVert + 2] = curVert + 2;
						indices[curVert + 3] = curVert + 3;
						indices[curVert + 4] = curVert + 4;
						indices[curVert + 5] = curVert + 5;
						
						// All three vertices of a triangle share one UV, so each triangle samples
						// a single texture point. For example, i = 3, j = 5 gives (0.03, 0.05) for
						// the first triangle and (0.035, 0.05) for the second.
						uvs[curVert] = new Vector2(i / 100f, j / 100f);
						uvs[curVert + 1] = uvs[curVert];
						uvs[curVert + 2] = uvs[curVert];
					
						uvs[curVert + 3] = new Vector2((i + 0.5f) / 100f, j / 100f);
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

						uvs[curVert] = new Vector2(i / 100f, j / 100f);
						uvs[curVert + 1] = uvs[curVert];
						uvs[curVert + 2] = uvs[curVert];
					
						uvs[curVert + 3] = new Vector2((i + 0.5f) / 100f, j / 100f);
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
		
		// Vertices are assigned before SetIndices because Unity checks that each index refers to
		// an existing vertex.
		_meshFilter.mesh.vertices = verts;
		_meshFilter.mesh.SetIndices(indices, MeshTopology.Triangles, 0);
		_meshFilter.mesh.colors32 = colors;
		_meshFilter.mesh.uv = uvs;
		_meshFilter.mesh.normals = normals;


	}
	
	// Update is called once per frame
	void Update()
	{
		// Runs about once per second. Because lastUpdate takes the current time, a late frame
		// pushes every later update back.
		if (Time.time > lastUpdate + 1)
		{
			lastUpdate = Time.time;
			
			//updateColors
			
			Color32[] colors = new Color32[_meshFilter.mesh.vertexCount];

			// The array length matches vertexCount because Unity rejects a colour array of any
			// other length.
			int curCol = 0;
		
			// 39*39 cells * 6 = 9126 colours are filled in an array of the mesh's size.
			for (int j = 0; j < 39; j++)
			{
				// Walks cells in the same order as Start, so each colour pair lands on the same
				// two triangles.
				for (int i = 0; i < 39; i++)
				{
					colors[curCol + 0] = new Color32((byte)Random.Range(0, 255), (byte)Random.Range(0, 255), (byte)Random.Range(0, 255), 255);
					colors[curCol + 1] = colors[curCol + 0];
					colors[curCol + 2] = colors[curCol + 0];
					
					colors[curCol + 3] = new Color32((byte)Random.Range(0, 255), (byte)Random.Range(0, 255), (byte)Random.Range(0, 255), 255);
					colors[curCol + 4] = colors[curCol + 3];
					colors[curCol + 5] = colors[curCol + 3];

					curCol += 6;
				}
			}
			
			_meshFilter.mesh.colors32 = colors;

		}

	}
}
