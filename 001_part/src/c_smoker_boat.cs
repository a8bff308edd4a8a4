/*
 * Boat that drifts in to a random x and stops. stopPhase tracks its state: 0 is arriving, 1 is
 * stopped, 2 is leaving after its animation, and 3 is speeding away. When it stops, a smoker rises
 * and a rod appears, and both colliders turn on. An object named "alien" touching the boat swaps
 * in a fish and a caught alien. The caught alien rises, bobs, then sinks and becomes an oil drop.
 * Tapping the caught alien scores 50. Tapping the rising smoker sends the boat off early.
 * animalsAndRestCount is raised on start and lowered when the boat leaves the screen.
 */
using UnityEngine;

public class c_smoker_boat : MonoBehaviour {
    private float speed = 80.0f;
    private int dir = 1;

    private float randStopPos;
    private int stopPhase;

    private float alien_sin;
    private float sinTimer;

    GameObject smoker;
    GameObject rod;
    GameObject alien;

    simple_anim smoker_anim;
	
	void Start () 
    {
        audio.Play();
        c_game.animalsAndRestCount++;
        renderer.material = Resources.Load("Textures/smoker/Materials/smoker_boat" + Random.Range(0, 5)) as Material;
        // randStopPos lies between -worldCoord.x / 2 and worldCoord.x / 2 whatever the sign.
        // Example: worldCoord.x of -512 gives a value from -256 to 256.
        randStopPos = Random.value * c_mouse_orbit.worldCoord.x - c_mouse_orbit.worldCoord.x / 2;
        // A mirrored boat gets dir -1. That flips both the direction of movement and the stop test
        // below.
        if (transform.localScale.x < 0) dir = -1;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "alien")
        {
            c_alien_kill_counts.aliensWere[constants.smoker]++;
            Destroy(other.gameObject);
            // The boat's collider goes off so only one alien is caught.
            collider.enabled = false;
            Destroy(rod);
            Destroy(smoker);
            createSmokerFish();
        }
    }

    void createSmokerFish()
    {
        smoker = (GameObject)Instantiate(Resources.Load("Prefabs/smoker/smoker_fish"));
        smoker.transform.parent = transform;
        smoker.transform.localScale = Vector3.one;
        smoker.transform.localPosition = new Vector3(20, 21, -0.1f);
        smoker_anim = smoker.GetComponent<simple_anim>();

        alien = (GameObject)Instantiate(Resources.Load("Prefabs/smoker/cought_alien"));
        // The instance id makes the name unique, so the tap test below matches only this caught
        // alien.
        alien.name = "alien" + alien.GetInstanceID();
        alien.transform.parent = transform;
        alien.transform.localScale = Vector3.one;
        alien.transform.localPosition = smoker.transform.localPosition + new Vector3(24, -2, -0.1f);
        
    }

    void dropRod()
    {
        rod = (GameObject)Instantiate(Resources.Load("Prefabs/smoker/drop_rod"));
        rod.transform.parent = transform;
        rod.transform.localScale = Vector3.one;
        rod.transform.localPosition = new Vector3(10, 45, -0.1f);
    }
    
    void createSmoker()
    {
        smoker = (GameObject)Instantiate(Resources.Load("Prefabs/smoker/smoker"));
        smoker.transform.parent = transform;
        smoker.transform.localScale = Vector3.one;
        smoker.transform.localPosition = new Vector3(10, 25, -0.1f);
        smoker_anim = smoker.GetComponent<simple_anim>();
    }
    
    void createRod()
    {
        rod = (GameObject)Instantiate(Resources.Load("Prefabs/smoker/rod"));
        rod.transform.parent = transform;
        rod.transform.localScale = Vector3.one;
        rod.transform.localPosition = new Vector3(10, 25, -0.1f);
    } 

	void Update () 
    {
        if (alien != null)
        {
            // The alien rises at 160 per second once the fish animation is past frame 1, up to a
            // height of 45.
            if (alien_sin == 0 && smoker_anim.i > 1)
            {
                if (alien.transform.localPosition.y < 45) alien.transform.Translate(0, c_mouse_orbit.dTimer1 * 160, 0);
            }
            // alien_sin takes the alien's x, which is 44 when createSmokerFish placed it. That
            // value then serves as the base height for the bob. A value other than zero marks the
            // rise as done.
            if (alien_sin == 0 && alien.transform.localPosition.y > 45) alien_sin = alien.transform.localPosition.x;
            if (alien_sin != 0 && sinTimer < 3)
            {
                sinTimer += c_mouse_orbit.dTimer1;
                // For three seconds the x stays at 44 and y swings between alien_sin - 4 and
                // alien_sin + 4.
                alien.transform.localPosition = new Vector3(44, alien_sin + Mathf.Sin(sinTimer * 2) * 4, -0.2f);

            }
            if (sinTimer > 3)
            {
                if (alien.transform.localPosition.y > 0) alien.transform.Translate(0, -c_mouse_orbit.dTimer1 * 160, 0);
                if (alien.transform.localPosition.y < 0 && alien != null)
                {
                    GameObject go;
                    // The spawned oil is named "alien", the same name the trigger test above looks
                    // for.
                    go = (GameObject)Instantiate(c_game.oilsmas[2], transform.localPosition - Vector3.up * Random.value * 100 - Vector3.right * (Random.value * 100 - 50), Quaternion.identity);
                    go.name = "alien";
                    go.transform.parent = c_game.obj.transform;
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = new Vector3(alien.transform.position.x, alien.transform.position.y, -0.5f);
                    // The force's x is between -10 and 10 and its y is between -40 and -20.
                    go.constantForce.force = new Vector3(Random.value * 20 - 10, -20 - Random.value * 20, 0);
                    Destroy(alien);
                }
                // The rod was destroyed when the fish was made. Setting alien_sin to -10 makes
                // this drop-rod step run once.
                if (rod == null && alien_sin != -10)
                {
                    alien_sin = -10;
                    dropRod();
                    Destroy(smoker);
                    createSmoker();
                    smoker.name = "smoker_run";
                    smoker.renderer.material.mainTextureOffset = new Vector2(0.8f, 0);
                    smoker_anim.i = 4;
                    smoker_anim.delay = 0.1f;
                    smoker_anim.reverce = true;
                    smoker_anim.once = true;
                    stopPhase = 2;
                }
            }
        }


        // The boat moves only in phases 0 and 3.
        if (stopPhase != 1 && stopPhase != 2)
            transform.Translate(-c_mouse_orbit.dTimer1 * speed * dir, 0, 0);

        // Multiplying by dir lets one comparison stop the boat for either direction of travel.
        if (transform.localPosition.x * dir < randStopPos && stopPhase == 0)
        {
            stopPhase = 1;
            audio.Stop();
            createSmoker();
            smoker.name = "smoker_up";
        }

        if (stopPhase == 3)
        {
            // Speed grows by 50 per second each second.
            if (collider.enabled) collider.enabled = false;
            speed += c_mouse_orbit.dTimer1 * 50;
            // The boat is removed once it is more than 60 beyond worldCoord.x or -worldCoord.x.
            // Example: worldCoord.x of -512 removes it below -572 or above 572.
            if (transform.localPosition.x < c_mouse_orbit.worldCoord.x - 60 || transform.localPosition.x > -c_mouse_orbit.worldCoord.x + 60)
            {
                c_game.animalsAndRestCount--;
                Destroy(gameObject);
            }
        }

        if (alien != null)
        {
            // The catch also ends, and counts as a kill, when create_alien_game.obj is inactive.
            if (c_mouse_orbit.downObjName == alien.name || !create_alien_game.obj.active)
            {
                c_alien_kill_counts.aliensWereKilled[constants.smoker]++;
                GameObject gobl;
                gobl = (GameObject)Instantiate(Resources.Load("Prefabs/score_plus_label"), alien.transform.position, Quaternion.identity);
                gobl.GetComponent<c_number_label>().score = 50;
                
                Destroy(smoker);
                createSmoker();
                smoker_anim.reverce = true;
                smoker_anim.once = true;
                Destroy(rod);
                stopPhase = 2;
                smoker_anim.i = 4;
                smoker.renderer.material.mainTextureOffset = new Vector2(0.8f, 0);
                smoker_anim.delay = 0.1f;
                smoker.name = "smoker_run";
                gobl = (GameObject)Instantiate(Resources.Load("Prefabs/smoker/smokerblow"), alien.transform.position, Quaternion.identity);
                gobl.transform.parent = c_game.obj.transform;
                Destroy(alien);
            }
        }

        if (smoker != null)
        {
            // The !reverce check keeps repeated taps from restarting the retreat.
            if (c_mouse_orbit.downObjName == "smoker_up" && smoker.name == "smoker_up" && !smoker_anim.reverce)
            {
                smoker_anim.reverce = true;
                smoker_anim.once = true;
                Destroy(rod);
                stopPhase = 2;
            }
            // The run animation reaching frame 0 starts phase 3 with no sound. The "smoker_up"
            // path below restarts the audio first.
            if (smoker.name == "smoker_run" && stopPhase == 2 && smoker_anim.i == 0)
            {
                stopPhase = 3;
            }

            if (smoker.name == "smoker_up")
            {
                if (stopPhase == 2 && smoker_anim.i == 0)
                {
                    audio.Play();
                    stopPhase = 3;
                }
                // The smoker's collider starts off, so this runs once, at frame 4. Turning the
                // boat's collider on lets an alien trigger the catch.
                if (smoker_anim.i == 4 && !smoker.collider.enabled)
                {
                    smoker.collider.enabled = true;
                    collider.enabled = true;
                    createRod();
                }
            }
        }
	}
}
