/*
 * Loops a torpedo tutorial with the ship and torpedo shown after 1 s. A torpedo that falls below y
 * = -100 blows up the ship and starts a round in which a finger chases the next torpedo. When the
 * finger reaches it, it is destroyed for a 200 score label, and the finger leaves before a plain
 * round starts again. Missed and tapped rounds therefore alternate.
 */
using System;
using UnityEngine;

public class list11 : MonoBehaviour
{
    public GameObject torpeda;
    public GameObject alienDie;
    public GameObject ship;
    public GameObject shipEnd;
    public GameObject finger;
    public c_move fingerMove;
    public AudioSource shipSound;
    public AudioSource blow;

    private void Awake()
    {
        // ignoreListenerVolume keeps these sources at their own volume whatever
        // AudioListener.volume is; each play is still gated by c_store.sStore.sound.
        base.audio.ignoreListenerVolume = true;
        shipSound.ignoreListenerVolume = true;
        this.blow.ignoreListenerVolume = true;
    }

    private void Start()
    {
        this.torpeda.active = false;
        this.torpeda.rigidbody.isKinematic = false;
        base.Invoke("begin", 1f);
        this.ship.SetActiveRecursively(false);
        this.finger.active = false;
    }

    private void begin()
    {
        this.torpeda.active = true;
        this.ship.SetActiveRecursively(true);
        if (c_store.sStore.sound)
        {
            this.shipSound.Play();
        }
    }

    /// <summary>
    /// Only differs from begin in bringing the finger in 1 s later; it follows a torpedo that was
    /// missed.
    /// </summary>
    private void anotherBegin()
    {
        this.torpeda.active = true;
        this.ship.SetActiveRecursively(true);
        if (c_store.sStore.sound)
        {
            this.shipSound.Play();
        }
        base.Invoke("fingerStart", 1f);
    }

    private void fingerStart()
    {
        this.finger.active = true;
    }

    private void fingerRun()
    {
        this.fingerMove.destinationPoint = new Vector3(200f, -200f, 0f);
        base.Invoke("end", 1f);
    }

    private void end()
    {
        this.finger.transform.localPosition = new Vector3(-150f, -200f, -3f);
        this.finger.active = false;
        this.begin();
    }

    private void Update()
    {
        // The explosion is placed at the torpedo before it is moved back to y = 230 and hidden, so
        // this order of steps matters.
        if (this.torpeda.transform.localPosition.y < -100f)
        {
            if (c_store.sStore.sound)
            {
                base.audio.Play();
            }
            this.ship.SetActiveRecursively(false);
            GameObject expl = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/explosion"),  this.torpeda.transform.position, Quaternion.identity) as GameObject;
            expl.transform.parent = base.transform;
            // timer1 = false makes the spawned animations run on Time.deltaTime, not on
            // c_mouse_orbit.dTimer1.
            expl.GetComponent<simple_anim>().timer1 = false;
            this.torpeda.transform.localPosition = new Vector3(0f, 230f, -1f);
            this.torpeda.active = false;
            expl = UnityEngine.Object.Instantiate(this.shipEnd) as GameObject;
            expl.transform.parent = this.transform;
            expl.transform.localPosition = this.ship.transform.localPosition;
            expl.transform.localScale = this.ship.transform.localScale;
            expl.GetComponent<complex_anim>().timer1 = false;
            base.Invoke("anotherBegin", 1f);
        }
        if (this.finger.active && this.torpeda.active)
        {
            this.fingerMove.destinationPoint = this.torpeda.transform.localPosition;
            // The finger is steered by c_move toward the torpedo each frame and counts as touching
            // it once x and y are both within 5 units.
            if (Mathf.Abs(this.finger.transform.localPosition.x - this.torpeda.transform.localPosition.x) < 5f)
            {
                if (Mathf.Abs(this.finger.transform.localPosition.y - this.torpeda.transform.localPosition.y) < 5f)
                {
                    c_finger_tap.tap = true;
                    this.torpeda.active = false;
                    GameObject  expl = UnityEngine.Object.Instantiate(this.alienDie) as GameObject;
                    expl.transform.parent = this.transform;
                    expl.transform.localPosition = this.torpeda.transform.localPosition;
                    expl.GetComponent<complex_anim>().timer1 = false;
                    expl = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/score_label_tutorial")) as GameObject;
                    expl.transform.parent = this.transform;
                    expl.transform.localPosition = this.torpeda.transform.localPosition - Vector3.forward * 3f;
                    expl.GetComponent<c_number_label_tutorial>().text = "200";
                    this.torpeda.transform.localPosition = new Vector3(0f, 230f, -1f);
                    if (c_store.sStore.sound)
                    {
                        this.blow.Play();
                    }
                    // fingerRun sends the finger to (200, -200). One second later end parks it
                    // hidden at (-150, -200, -3) and calls begin, so the next round has no finger.
                    base.Invoke("fingerRun", 0.5f);
                }
            }
        }
    }
}
