using UnityEngine;

/// <summary>
/// Висит на главной камере: ввод мышью (пальцем) и игровой таймер. Каждый кадр выбирает объект под
/// курсором лучом и раздаёт его имя другим скриптам; dTimer1 - шаг игрового времени.
/// </summary>
public class c_mouse_orbit : MonoBehaviour {

	public static Vector2 worldCoord;		// мировые x, y левого нижнего угла экрана
	public static int timerState = 1;		// 0 - игра на паузе
	public static float dTimer1;
	public static bool rayShooting = true;
	public static string onceDownObjName = "";
	public static string downObjName = "";
	public static string upObjName = "";
	public static bool isMouseButtonDown;
	public static bool isMouseButtonUp;
	public static float startMousePositionX;
	public static float curentMousePositionX;

	void Awake () {
		worldCoord = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, Camera.main.nearClipPlane));
	}

	void Update () {
		// Однокадровые значения гасятся в начале кадра.
		upObjName = "";
		isMouseButtonUp = false;
		dTimer1 = timerState == 1 ? Time.deltaTime : 0;

		curentMousePositionX = Input.mousePosition.x;
		if (Input.GetMouseButtonDown(0)) {
			startMousePositionX = curentMousePositionX;
			onceDownObjName = pick();
		}
		if (Input.GetMouseButton(0)) {
			isMouseButtonDown = true;
			downObjName = pick();
		}
		if (Input.GetMouseButtonUp(0)) {
			upObjName = pick();
			isMouseButtonUp = true;
			isMouseButtonDown = false;
			onceDownObjName = "";
			downObjName = "";
		}
	}

	/// <summary>
	/// Имя объекта под курсором, "" если луч ни во что не попал или стрельба лучом выключена.
	/// </summary>
	string pick () {
		RaycastHit hit;
		if (rayShooting && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
			return hit.collider.name;
		return "";
	}
}
