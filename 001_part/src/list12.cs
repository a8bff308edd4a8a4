/*
 * Loops a zigzag tutorial: 1 s after Start the zigzag is made non-kinematic and shown so it falls.
 * Below y = -95 a finger chases it, and on contact the zigzag is destroyed for a 200 score label,
 * the finger moves off, and Start runs again.
 */
using System;
using UnityEngine;

public class list12 : MonoBehaviour
{
    public GameObject finger;
    public c_move fingerMove;
    public GameObject zigzag;
    public GameObject destoyZig;

    private void Awake()
    {
        base.audio.ignoreListenerVolume = true;
    }

    private void Start()
    {
        this.finger.active = false;
        this.zigzag.active = false;
        base.Invoke("zigActive", 1f);
    }

    private void zigActive()
    {
        this.zigzag.rigidbody.isKinematic = false;
        this.zigzag.active = true;
    }

    private void fingerEndWay()
    {
        this.fingerMove.destinationPoint = new Vector3(200f, -250f, 0f);
        base.Invoke("end", 1f);
    }

    private void end()
    {
        this.finger.active = false;
        this.finger.transform.localPosition = new Vector3(-150f, -200f, -3f);
        // Invoking Start restarts the cycle: both objects are hidden and the zigzag returns 1 s
        // later.
        base.Invoke("Start", 1f);
    }

    private void Update()
    {
        // The finger is shown only once the zigzag is below y = -95, then chases it until both
        // axes are within 5 units.
        if (this.zigzag.transform.localPosition.y < -95f)
        {
            this.finger.active = true;
            this.fingerMove.destinationPoint = this.zigzag.transform.localPosition;
            if (Mathf.Abs(this.zigzag.transform.localPosition.x - this.finger.transform.localPosition.x) < 5f)
            {
                if (Mathf.Abs(this.zigzag.transform.localPosition.y - this.finger.transform.localPosition.y) < 5f)
                {
                    GameObject expl = UnityEngine.Object.Instantiate(this.destoyZig) as GameObject;
                    expl.transform.parent = this.transform;
                    expl.transform.localPosition = this.zigzag.transform.localPosition;
                    // timer1 = false runs the destroy animation on Time.deltaTime.
                    expl.GetComponent<complex_anim>().timer1 = false;
                    expl = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/score_label_tutorial"), base.transform.localPosition, Quaternion.identity) as GameObject;
                    expl.transform.parent = this.transform;
                    expl.transform.localPosition = this.zigzag.transform.localPosition + Vector3.back * 3f;
                    expl.GetComponent<c_number_label_tutorial>().text = "200";
                    // Moving the zigzag back to y = 240 makes the y < -95 test false, so this
                    // branch fires once per drop.
                    this.zigzag.transform.localPosition = new Vector3(0f, 240f, -0.5f);
                    this.zigzag.active = false;
                    c_finger_tap.tap = true;
                    if (c_store.sStore.sound)
                    {
                        base.audio.Play();
                    }
                    base.Invoke("fingerEndWay", 0.2f);
                }
            }
        }
    }
}
