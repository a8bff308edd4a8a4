using UnityEngine;

/// <summary>
/// Висит на объекте игры: игрок тянет цепь бакенов. Нажатие на свободную воду ставит новый
/// empty_rotator с c_unempty, пока кнопка держится цепь поворачивается к пальцу и показывает по
/// бакену на каждые 43 единицы, отпускание замыкает цепь якорем.
/// </summary>
public class create_baken : MonoBehaviour {

	public static bool bakenBlock = false;		// подсказка о бакенах ещё не закрыта
	public static bool notEmpty = false;		// цепь построена
	public static GameObject empty_rotator;

	bool pressed;
	bool building;
	Vector3 startPoint;

	void Update () {
		if (c_mouse_orbit.isMouseButtonDown && !pressed) {
			pressed = true;
			// Пока открыта подсказка, лучом ничего не выбирается, и цепь не ставится.
			if (!bakenBlock && c_game.isPlay && c_mouse_orbit.rayShooting && c_mouse_orbit.onceDownObjName == "") {
				if (empty_rotator != null) DestroyImmediate(empty_rotator);
				notEmpty = false;
				startPoint = pointer();
				empty_rotator = new GameObject("empty_rotator");
				empty_rotator.transform.position = startPoint;
				empty_rotator.AddComponent<c_unempty>();
				building = true;
			}
		}
		if (!c_mouse_orbit.isMouseButtonDown) pressed = false;
		if (!building || empty_rotator == null) return;

		int shown = 0;
		if (chainReady()) {
			if (c_mouse_orbit.isMouseButtonDown) {
				Vector3 drag = pointer() - startPoint;
				empty_rotator.transform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(drag.y, drag.x) * Mathf.Rad2Deg);
				int count = Mathf.Min((int)(drag.magnitude / 43), c_unempty.maxBaken);
				for (int i = 0; i < c_unempty.baken.Length; i++)
					if (c_unempty.baken[i].active != (i < count)) c_unempty.baken[i].SetActiveRecursively(i < count);
			}
			while (shown < c_unempty.baken.Length && c_unempty.baken[shown].active) shown++;
		}
		if (c_mouse_orbit.isMouseButtonUp) {
			building = false;
			if (shown == 0) {
				Destroy(empty_rotator);
				empty_rotator = null;
				return;
			}
			// Замыкание цепи: якорь в 21 за последним бакеном.
			GameObject last = c_unempty.baken[shown - 1];
			c_unempty.anchor.transform.localPosition = new Vector3(last.transform.localPosition.x + 21, 0, 0);
			c_unempty.anchor.GetComponent<ConfigurableJoint>().connectedBody = last.rigidbody;
			for (int i = 0; i < shown; i++) c_unempty.baken[i].collider.enabled = true;
			notEmpty = true;
		}
	}

	// c_unempty строит цепь в своём Start, до этого статические поля старые.
	bool chainReady () {
		return c_unempty.anchor != null && c_unempty.anchor.transform.parent == empty_rotator.transform;
	}

	Vector3 pointer () {
		Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		return new Vector3(p.x, p.y, 0);
	}
}
