/*
 * Homing rocket. An optional launch delay, counted down in game time, ends by activating the
 * rocket, cutting its velocity to a third and playing its sound at a random volume. While oN is
 * set, the delay is done and create_alien_game.obj is active, flyCorrect turns the rocket toward
 * target every frame. The rocket is destroyed above the top edge, or when it hits "alienM", which
 * costs that enemy a fifth of maxHP.
 */
using UnityEngine;

public class c_subrocket : MonoBehaviour {
    public GameObject smoke;
    public bool oN, timer1 = true;
    public float timer, rotTime = 1, flyCorrectDelay;
    Vector3 temp;
    public bool left = true;
    public Vector3 target = new Vector3(210, 382, 0);

    bool once = true;

    void OnEnable()
    {
        if (smoke != null)
        {
            smoke.active = false;
        }
    }

	void Start () 
    {
        
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "alienM")
        {
            // The rocket moves 10 back in z before the explosion is spawned at its position.
            transform.localPosition -= Vector3.forward * 10;
            GameObject gob = (GameObject)Instantiate(Resources.Load("Prefabs/explosion"), transform.localPosition, Quaternion.identity); // Пуф
            gob.transform.parent = c_game.obj.transform;

            c_game.alienMomsHelth -= create_alien_game.maxHP / 5;

            Destroy(gameObject);
            load.test.PlayOneShot(load.test.clip);
        }
    }

    void flyCorrect()
    {
        // Once timer is clamped to rotTime it stops growing.
        if (timer != rotTime)
        {
            if (timer1) timer += c_mouse_orbit.dTimer1;
            else timer += Time.deltaTime;
        }
        if (timer > rotTime) timer = rotTime;

        Quaternion rot = new Quaternion();

		temp = target - transform.localPosition;
		if ( (target.x > transform.localPosition.x && left) || (target.x < transform.localPosition.x && !left) )
		{
			// When the target is on the side named by left, the x aim blends from -temp.x at timer
			// 0 to temp.x at rotTime. Example: temp.x 100, rotTime 1, timer 0.25 gives -50.
			if (timer != rotTime) temp.x = -temp.x + temp.x * timer * 2 / rotTime;
		}

        // y is scaled by timer / rotTime, so the aim starts level and reaches full height at
        // rotTime.
        temp.y = temp.y * timer / rotTime;

        rot.SetFromToRotation(temp, Vector3.up);
        transform.localRotation = rot;
		// Only the z angle is kept, negated, because the rotation above turns temp onto up rather
		// than up onto temp.
		transform.localEulerAngles = Vector3.back * transform.localEulerAngles.z;
    }

    void Update()
    {
        if (flyCorrectDelay > 0)
        {
            flyCorrectDelay -= c_mouse_orbit.dTimer1;
            // Setting the delay to exactly 0 lets the flyCorrect test below pass. A delay that
            // starts at 0 skips this block.
            if (flyCorrectDelay < 0)
            {
                gameObject.SetActiveRecursively(true);
                rigidbody.velocity /= 3;
                flyCorrectDelay = 0;
                if (audio != null)
                {
                    audio.volume = 0.39f + Random.value * 0.27f;
                    audio.Play();
                }
            }
        }
        if (oN)
        {
            if (once)
            {
                once = false;
            }
            if (create_alien_game.obj != null)
            {
                if (create_alien_game.obj.active && flyCorrectDelay == 0)
                {
                    flyCorrect();
                }
            }

            // The rocket is removed once y passes -worldCoord.y + 50.
            if (transform.localPosition.y > -c_mouse_orbit.worldCoord.y + 50) DestroyImmediate(gameObject);
        }
    }
}
