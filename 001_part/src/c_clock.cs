using UnityEngine;

/// <summary>
/// Hand turns once per setTimer seconds; alarm is set on each full turn and never cleared here.
/// </summary>
public class c_clock : MonoBehaviour {
    public float setTimer;
    float timer;
    public bool timer1 = true, alarm;

	void Start ()
    {
        
	}

    void OnDestory()
    {
    }

	void Update ()
    {
        if (timer1) timer += c_mouse_orbit.dTimer1;
        else timer += Time.deltaTime;

        transform.localEulerAngles = -Vector3.forward * timer * 360 / setTimer;

        // z reads 360 less the angle turned, so the hand moves forward in z once past the half turn.
        if (transform.localEulerAngles.z < 180f) 
        {
            transform.localPosition = new Vector3(0, 0, -3);
        }

        // Resets at 359 degrees, since euler angles wrap at 360.
        if (timer * 360 / setTimer > 359)
        {
            transform.localPosition = new Vector3(0, 0, 0);
            timer = 0;
            alarm = true;
        }
	}
}
