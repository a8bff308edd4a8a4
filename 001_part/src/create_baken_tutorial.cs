using UnityEngine;

/// <summary>
/// Висит на странице подсказки о бакенах (list02): ставит цепь из девяти бакенов там, где палец, и
/// ставит её заново, когда list02 просит (onceTutor). Цепь тянет pull_baken_tutorial.
/// </summary>
public class create_baken_tutorial : MonoBehaviour {

	public static GameObject empty_rotator;
	public static bool onceTutor = false;		// true - построить цепь заново

	void Start () {
		makeChain();
	}

	void Update () {
		if (onceTutor) makeChain();
	}

	void makeChain () {
		if (empty_rotator != null) Destroy(empty_rotator);
		Transform finger = GetComponentsInChildren<c_finger_tap>(true)[0].transform;
		empty_rotator = new GameObject("empty_rotator");
		empty_rotator.transform.parent = finger.parent;
		empty_rotator.transform.localPosition = finger.localPosition;
		// Цепь строится на самом rotator (listTransform): бакены висят на нём и едут вместе с ним.
		empty_rotator.AddComponent<c_unempty_tutor>().listTransform = empty_rotator.transform;
		onceTutor = false;
	}
}
