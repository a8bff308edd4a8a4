/*
 * Loops a rocket launch tutorial driven only by Invoke timers. A helicopter appears, a finger taps
 * twice to launch two rockets by constant force, and the finger leaves. Everything is then put
 * back in place and the helicopter reappears. Rockets that fly above y = 150 are hidden in Update.
 */
using UnityEngine;

public class list14 : MonoBehaviour
{
    public GameObject helicopter;
    public GameObject finger;
    public c_move fingerMove;
    public GameObject rocket1;
    public GameObject rocket2;
    public AudioSource heliSound;

    private void Awake()
    {
        base.audio.ignoreListenerVolume = true;
        this.heliSound.ignoreListenerVolume = true;
        base.audio.mute = false;
        // Only the mute state of heliSound follows c_store.sStore.sound here; this class never
        // calls Play on it.
        if (c_store.sStore.sound)
        {
            this.heliSound.mute = false;
        }
        else
        {
            this.heliSound.mute = true;
        }
    }

    private void Start()
    {
        this.helicopter.SetActiveRecursively(false);
        this.finger.active = false;
        this.rocket1.rigidbody.isKinematic = false;
        this.rocket2.rigidbody.isKinematic = false;
        base.Invoke("heliO", 1f);
    }

    private void heliO()
    {
        this.helicopter.SetActiveRecursively(true);
        base.Invoke("fingerPas", 1f);
    }

    private void fingerPas()
    {
        this.finger.active = true;
        // From Start the chain runs: finger at 2 s, first launch at 3.1 s, second at 3.6 s, finger
        // leaves at 4.3 s, hidden at 5.3 s, reset at 6.3 s, helicopter back at 7.3 s.
        base.Invoke("firstTap", 1.1f);
    }

    private void firstTap()
    {
        c_finger_tap.tap = true;
        this.rocket1.GetComponent<c_rocket>().oN = true;
        this.rocket1.constantForce.relativeForce = new Vector3(0f, 120f, 0f);
        // Reparenting to this object takes the rocket out from under the helicopter, so it no
        // longer moves with it while the relative force pushes it along its own up axis.
        this.rocket1.transform.parent = base.transform;
        base.Invoke("secondTap", 0.5f);
        if (c_store.sStore.sound)
        {
            base.audio.PlayOneShot(base.audio.clip);
        }
    }

    private void secondTap()
    {
        c_finger_tap.tap = true;
        this.rocket2.GetComponent<c_rocket>().oN = true;
        this.rocket2.constantForce.relativeForce = new Vector3(0f, 120f, 0f);
        this.rocket2.transform.parent = base.transform;
        base.Invoke("fingerGoAway", 0.7f);
        if (c_store.sStore.sound)
        {
            base.audio.PlayOneShot(base.audio.clip);
        }
    }

    private void fingerGoAway()
    {
        this.fingerMove.destinationPoint = new Vector3(200f, -200f);
        base.Invoke("fingerEnd", 1f);
    }

    private void fingerEnd()
    {
        this.finger.active = false;
        base.Invoke("reset", 1f);
    }

    /// <summary>
    /// Undoes each launch so the next heliO starts from rest: the rockets go back under the
    /// helicopter at (-23, -14), z -1.4 and -0.6, tilted 114°, with c_rocket off and its timer,
    /// velocity and force set to zero.
    /// </summary>
    private void reset()
    {
        this.helicopter.transform.localPosition = new Vector3(215f, -100f, 0f);
        this.rocket1.transform.parent = this.helicopter.transform;
        this.rocket1.transform.localPosition = new Vector3(-23f, -14f, -1.4f);
        this.rocket1.transform.localEulerAngles = new Vector3(0f, 0f, 114f);
        this.rocket1.GetComponent<c_rocket>().oN = false;
        this.rocket1.GetComponent<c_rocket>().timer = 0f;
        this.rocket1.rigidbody.velocity = Vector3.zero;
        this.rocket1.constantForce.relativeForce = Vector3.zero;
        this.rocket2.transform.parent = this.helicopter.transform;
        this.rocket2.transform.localPosition = new Vector3(-23f, -14f, -0.6f);
        this.rocket2.transform.localEulerAngles = new Vector3(0f, 0f, 114f);
        this.rocket2.GetComponent<c_rocket>().oN = false;
        this.rocket2.GetComponent<c_rocket>().timer = 0f;
        this.rocket2.constantForce.relativeForce = Vector3.zero;
        this.rocket2.rigidbody.velocity = Vector3.zero;
        this.finger.active = false;
        this.finger.transform.localPosition = new Vector3(-150f, -200f, -3f);
        // (0, -120) becomes the finger's next target, which it heads for once fingerPas shows it
        // again.
        this.fingerMove.destinationPoint = new Vector3(0f, -120f);
        base.Invoke("heliO", 1f);
    }

    private void Update()
    {
        // Rockets past y = 150 are hidden; after reset, heliO shows them again with the helicopter.
        if (this.rocket1.transform.localPosition.y > 150f)
        {
            this.rocket1.SetActiveRecursively(false);
        }
        if (this.rocket2.transform.localPosition.y > 150f)
        {
            this.rocket2.SetActiveRecursively(false);
        }
    }
}
