/*
 * Animates the mesh as waves. Each frame, every vertex's height is set to its original y plus a
 * scaled sine of time and that vertex's coordinate sum.
 */
using UnityEngine;

public class WaveGenerator : MonoBehaviour {
	Vector3[] baseHeight;
	Mesh mesh;
	public float scale = 1.0f;
	public float speed = 1.0f;
	
	
	// Use this for initialization
	void Start () {
		mesh = GetComponent<MeshFilter>().mesh;
	}
	
	
	// Update is called once per frame
	void Update () {
		if (baseHeight == null) {
			// The original vertices are captured once, so each frame's offsets start from them and
			// never build up.
			baseHeight = mesh.vertices;
		}
		Vector3[] vertices = new Vector3[baseHeight.Length];
		for (int i = 0; i < vertices.Length; i++) {
			Vector3 vertex = baseHeight [i];
			vertex.y += Mathf.Sin (Time.time * speed + baseHeight [i].x + baseHeight [i].y + baseHeight [i].z) * scale;
			vertices[i] = vertex;
		}
		mesh.vertices = vertices;
		mesh.RecalculateNormals ();
	
	}
}
