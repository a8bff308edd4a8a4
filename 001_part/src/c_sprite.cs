using UnityEngine;

/// <summary>
/// Спрайт: один четырёхугольник размером size по центру объекта в меше его MeshFilter.
/// leftRightSide = 1 отражает картинку слева направо (птица, летящая слева).
/// </summary>
public class c_sprite : MonoBehaviour {

	public Vector2 size = new Vector2(100, 100);
	public int leftRightSide = 0;

	void Start () {
		Mesh mesh = GetComponent<MeshFilter>().mesh;
		float w = size.x / 2, h = size.y / 2;
		mesh.vertices = new Vector3[] { new Vector3(-w, -h, 0), new Vector3(-w, h, 0), new Vector3(w, h, 0), new Vector3(w, -h, 0) };
		float left = leftRightSide == 1 ? 1 : 0;
		mesh.uv = new Vector2[] { new Vector2(left, 0), new Vector2(left, 1), new Vector2(1 - left, 1), new Vector2(1 - left, 0) };
		mesh.triangles = new int[] { 0, 1, 2, 0, 2, 3 };
		mesh.RecalculateBounds();
	}
}
