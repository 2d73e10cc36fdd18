// Stand-in for Unity's mesh, rendering, 2D physics and UI components: only the members that the
// scripts, the example and the tests call. Nothing is drawn and no physics runs: a Rigidbody2D only
// keeps its velocity, and the example sends the trigger messages that physics would.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum MeshTopology
	{
		Triangles
	}

	public class Mesh
	{
		private Vector3[] _vertices = new Vector3[0];
		private Color32[] _colors32;
		private Vector2[] _uv;
		private Vector3[] _normals;

		public Vector3[] vertices
		{
			get { return _vertices; }
			set { _vertices = value; }
		}

		public int vertexCount
		{
			get { return _vertices.Length; }
		}

		// Indices only matter to drawing, which is not rebuilt.
		public void SetIndices(int[] indices, MeshTopology topology, int submesh)
		{
		}

		public Color32[] colors32
		{
			get { return _colors32; }
			set { if (Fits(value, "colors32")) _colors32 = value; }
		}

		public Vector2[] uv
		{
			get { return _uv; }
			set { if (Fits(value, "uv")) _uv = value; }
		}

		public Vector3[] normals
		{
			get { return _normals; }
			set { if (Fits(value, "normals")) _normals = value; }
		}

		// As Unity does, an array of another length than vertices is refused and the mesh keeps what
		// it had.
		private bool Fits(System.Array array, string name)
		{
			if (array.Length == _vertices.Length) return true;
			Debug.LogError("Mesh." + name + " is out of bounds. The supplied array needs to be the same size as the Mesh.vertices array.");
			return false;
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Material
	{
		private Dictionary<string, float> _floats = new Dictionary<string, float>();

		public Vector2 mainTextureOffset;

		public void SetFloat(string name, float value)
		{
			_floats[name] = value;
		}

		public float GetFloat(string name)
		{
			float value;
			_floats.TryGetValue(name, out value);
			return value;
		}
	}

	public class Renderer : Component
	{
		private Material _material;

		// Each renderer gets a Material of its own on first use.
		public Material material
		{
			get { return _material ?? (_material = new Material()); }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public enum ForceMode2D
	{
		Impulse
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public float mass = 1;

		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			// Impulse: the force divided by the mass is added to the velocity at once.
			velocity = velocity + force / mass;
		}
	}

	public class Collider2D : Component
	{
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color;
	}
}
