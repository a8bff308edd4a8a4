/*
 * Flies a pirate saucer sideways at speed while its vertical velocity swings back and forth. It
 * homes toward a point 100 above c_ship.targetShip and fires a flickering laser at it. A click, or
 * create_alien_game.obj going inactive, destroys it with a fallen prefab and a 300-point label.
 * Leaving the horizontal bounds destroys it without one. Both exits decrement animalsAndRestCount
 * and clear negative_group.
 */
using UnityEngine;

public class c_plate_move : MonoBehaviour 
{
	private GameObject lockTarget;
	private bool laserOn;
	private LineRenderer laserBeam; //Line Renderer
	private float laserTime; // time refreshing laser
	private float distanceToShip;
	public float speed = 50;
	private float flyDir = 1;
	private float velocity = Random.Range(0, 65);
	public int shots = 1;
	
	void Start ()
	{
		c_alien_kill_counts.aliensWere[constants.pirates]++;
		laserBeam = this.gameObject.GetComponent<LineRenderer>();
	}
	void Update () 
	{	
		if (c_mouse_orbit.onceDownObjName == name || !create_alien_game.obj.active)
		{
			var obj = Instantiate(Resources.Load("Prefabs/plate_down"), transform.localPosition, Quaternion.identity) as GameObject;
			obj.transform.parent = c_game.obj.transform;
			c_alien_kill_counts.aliensWereKilled[constants.pirates]++;
			obj = Instantiate(Resources.Load ("Prefabs/score_plus_label"), transform.localPosition, Quaternion.identity) as GameObject;
			obj.GetComponent<c_number_label>().score = 300;
			// Destroy takes effect at frame end, so the rest of Update still runs this frame.
			Destroy (gameObject);
			
			c_game.negative_group = false;
			c_game.animalsAndRestCount--;
		}
		
		if (transform.localPosition.x > -c_mouse_orbit.worldCoord.x + 150 || transform.localPosition.x < c_mouse_orbit.worldCoord.x - 150)
		{
			Destroy (gameObject);
			c_game.animalsAndRestCount--;
			c_game.negative_group = false;
		}
		
		// Velocity ramps 15 per unit in flyDir's sign. Past magnitude 65 the sign flips with an
		// extra 30-unit push; at 66, flyDir becomes -1 and velocity drops by 30 times dTimer1.
		velocity += 15*c_mouse_orbit.dTimer1*flyDir;
		transform.localPosition += new Vector3(c_mouse_orbit.dTimer1*speed, velocity*c_mouse_orbit.dTimer1, 0);

		if (Mathf.Abs(velocity) > 65)
		{
			flyDir *= -1;
			velocity += 30*c_mouse_orbit.dTimer1*flyDir;
		}
		
		if (transform.localPosition.y < -300)
		{
			// Below y -300 it is forced to accelerate upward, whatever flyDir was.
			flyDir = 1;
			velocity += 10*c_mouse_orbit.dTimer1*flyDir;
		}
		
		if (c_ship.targetShip != null)
		{
			distanceToShip = Vector3.Distance(transform.localPosition, c_ship.targetShip.transform.localPosition);
			// Homing runs only beyond 200 and while shots remain, adding 50 per unit toward the
			// target.
			if (distanceToShip > 200 && shots != 0)
			{
				Vector3 direction = c_ship.targetShip.transform.localPosition + Vector3.up*100 - transform.localPosition;
				direction.Normalize();
				direction.z = 0;
				transform.localPosition += direction*c_mouse_orbit.dTimer1*50;
			}	
			
			if (distanceToShip < 300 && !laserOn && shots != 0)
			{
				// Lock-on needs both the saucer and the target between worldCoord.x and
				// -worldCoord.x and an x gap under 300. Each lock-on uses one shot, so the default
				// of one allows a single lock.
				if (transform.localPosition.x > c_mouse_orbit.worldCoord.x && transform.localPosition.x < -c_mouse_orbit.worldCoord.x && c_ship.targetShip.transform.localPosition.x > c_mouse_orbit.worldCoord.x && c_ship.targetShip.transform.localPosition.x < -c_mouse_orbit.worldCoord.x)
				{
					if (Mathf.Abs(transform.localPosition.x - c_ship.targetShip.transform.localPosition.x) < 300)
					{
						laserOn = true;
						shots--;
						lockTarget = c_ship.targetShip;
					}
				}
			}
			
			if (lockTarget != null)
			{
				// After the only shot is used, shots is 0, so the locked target keeps taking 7 hP
				// every 0.1 units until it is gone.
				if (laserOn && shots >= 0)
				{
					laserTime += c_mouse_orbit.dTimer1;
					if (laserTime > 0.1f)
					{
						if (!audio.isPlaying)
						{
							audio.Play ();	
						}
						lockTarget.GetComponent<c_ship>().hP -= 7;
						laserTime = 0;
						// Toggling the beam on every damage tick makes it flicker at the damage
						// rate.
						laserBeam.enabled = !laserBeam.enabled;
					}
					laserBeam.SetPosition(1, new Vector3(lockTarget.transform.position.x, lockTarget.transform.position.y + 30, -25));
					laserBeam.SetPosition(0, new Vector3(transform.position.x, transform.position.y, -25));
				}
				else
				{
					laserBeam.enabled = false;
				}
			}
			else
			{
				// Once the locked ship is gone, the sound and beam stop; shots stays spent, so no
				// new lock follows.
				audio.Stop ();
				laserOn = false;
				laserBeam.enabled = false;
			}
		}
		else
		{
			laserOn = false;
			laserBeam.enabled = false;
		}
	}
}
