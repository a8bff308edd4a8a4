/*
 * Alien mother spawner. It bobs in place and paces the spawning of regular, zigzag and torpedo
 * aliens with a random timer scaled by genK. It also tracks the mother's health in
 * c_game.alienMomsHelth, swapping damage materials and handling her death. Its static fields are
 * shared with the alien scripts and with c_prepare_lvl, which sets the counters and genK per
 * level. The object disables itself in Awake and stays active only if alienMomAlive is true when
 * it is enabled; its inactive state tells torpedoes and zigzags to die.
 */
using System;
using UnityEngine;

public class create_alien_game : MonoBehaviour {

	public static bool alienMomAlive = false;

	public static Material[] alienMat = new Material[6];

	/// <summary>
	/// -100 means the medicine drop has not been scheduled this life; values above 0 count down to
	/// the drop, and 0 stops it.
	/// </summary>
	public static float medicTimer = 0f;

	public static int zigzagCounter = 0;

	public static int torpedaCounter = 0;

	public static float genK = 0.25f;

	public static GameObject obj;
	
	/// <summary>
	/// Live zigzags and torpedoes add and remove themselves here; timed spawning stops at 20.
	/// </summary>
	public static int alienCount = 0;

	public GameObject list11Pref;

	public GameObject list12Pref;

	public GameObject list15Pref;

	public GameObject momDie;

	public Material[] momDieMat;

	public static float maxHP;

	private float zigzagTik;

	private float torpedaTik;

	private float timerAlienBorn = 0.9f;

	private float timerSinPos;

	private float oldPos;

	private float oldHp;

	private void Awake() {
		obj = base.gameObject;
		// obj is stored before deactivating so other scripts can still read obj.active while the
		// object is off.
		base.gameObject.SetActiveRecursively(false);
	}

	private void Start() {
		oldPos = transform.localPosition.y;
	}

	private void OnEnable() {
		if (!alienMomAlive) {
			// Turns straight back off unless something marked the mother alive before enabling it.
			obj.SetActiveRecursively(false);
		}
		base.renderer.material = c_game.momMaterial[0];
		oldHp = c_game.alienMomsHelth;
		// The health at enable time is the maximum used for the 20% medicine threshold.
		maxHP = c_game.alienMomsHelth;
		medicTimer = -100f;
	}

	private void hpTest()
	{
		// Work happens only on a frame where the health changed since the last check.
		if (oldHp != c_game.alienMomsHelth)
		{
			// Schedules a single medicine drop 5 units later, from level 3 on; at level 5, with 20
			// maximum health, this happens once health falls below 4.
			if ((c_game.alienMomsHelth < (maxHP * 0.2f)) && (c_store.sStore.lvl > 2) && (medicTimer == -100))
			{
				medicTimer = 5f;
			}
			oldHp = c_game.alienMomsHelth;
			// Health below 1 kills the mother. The coast bar is reset, a death object is placed
			// with the material matching the colour suffix, and a score label worth 1000 per level
			// is shown before the spawner deactivates itself.
			if (oldHp < 1)
			{
				alienMomAlive = false;
				object_mass.mas["coast_slime"].transform.localScale = new Vector3(0f, 1.4f, 1f);
				object_mass.mas["coast_slime"].renderer.sharedMaterial.mainTextureScale = new Vector2(0, 1);
				object_mass.mas["coast_bar_needle"].transform.localPosition = new Vector3(-1000, 0, object_mass.mas["coast_bar_needle"].transform.localPosition.z);
				medicTimer = 0;
				GameObject fabDie = UnityEngine.Object.Instantiate(momDie, transform.localPosition, Quaternion.identity) as GameObject;
				if (c_game.obj != null)
				{
					fabDie.transform.parent = c_game.obj.transform;
				}
				if (c_prepare_lvl.alienColor == String.Empty)
				{
					fabDie.renderer.material = momDieMat[0];
				} else
				if (c_prepare_lvl.alienColor == "Blue")
				{
					fabDie.renderer.material = momDieMat[1];
				} else
				if (c_prepare_lvl.alienColor == "Red")
				{
					fabDie.renderer.material = momDieMat[2];
				}
				GameObject fab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/" + "score_plus_label"), this.transform.localPosition - Vector3.up * 300, Quaternion.identity) as GameObject;
				fab.GetComponent<c_number_label>().score = 1000 * c_store.sStore.lvl;
				fab.GetComponent<c_number_label>().isMom = true;
				base.gameObject.SetActiveRecursively(false);
			}
			else
			{
				// Damage material by health: below 4 uses stage 3, below 7 stage 2, below 10 stage
				// 1, and otherwise the undamaged material.
				if (oldHp < 4f)
				{
					base.renderer.material = c_game.momMaterial[3];
				}
				else
				{
					if (oldHp < 7f)
					{
						base.renderer.material = c_game.momMaterial[2];
					}
					else
					{
						if (oldHp < 10)
						{
							base.renderer.material = c_game.momMaterial[1];
						}
						else
						{
							base.renderer.material = c_game.momMaterial[0];
						}
					}
				}
			}
		}
	}

	private void OnTriggerEnter(Collider other)
	{
	}

	private void medicineCreate()
	{
		int i = UnityEngine.Random.Range(0, 2);
		GameObject fab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/alien_medicine")) as GameObject;
		fab.transform.parent = c_game.obj.transform;
		// Medicine enters from either side, 64 units in from worldCoord.x or its mirror, at a
		// random height between -190 and 190, with dir pointing toward the other side.
		if (i == 0) {
			fab.transform.localPosition = new Vector3(c_mouse_orbit.worldCoord.x - 64f, UnityEngine.Random.value * 380f - 190f, -30f);
			fab.GetComponent<c_alien_medicine>().dir = 1f;
		}
		else {
			fab.transform.localPosition = new Vector3(-c_mouse_orbit.worldCoord.x + 64f, UnityEngine.Random.value * 380f - 190f, -30f);
			fab.GetComponent<c_alien_medicine>().dir = -1f;
		}
		fab.name = "medicine" + fab.GetInstanceID();
		// Tutorial screens 15, 12 and 11 each show once, the first time their alien type appears;
		// level_complete later saves the flag.
		if (!c_game.tutorialMas[15]) {
			GameObject list15 = UnityEngine.Object.Instantiate(list15Pref) as GameObject;
			list15.transform.parent = c_game.obj.transform;
			c_game.tutorialMas[15] = true;
		}
	}

	private void zigzag() {
		GameObject fab = UnityEngine.Object.Instantiate(c_game.oilsmas[3]) as GameObject;
		fab.transform.localPosition = transform.localPosition - Vector3.up * 100;
		// Half the time the zigzag is pushed 600-1400 one way, otherwise the other way, and always
		// 110-200 down; its starting angles are negated for one side.
		if (UnityEngine.Random.Range(0, 2) == 0) {
			fab.transform.localEulerAngles = fab.transform.localEulerAngles * -1f;
			fab.constantForce.force = new Vector3(UnityEngine.Random.value * 800 + 600, -(UnityEngine.Random.value * 90 + 110), 0);
		}
		else {
			fab.constantForce.force = new Vector3(-(UnityEngine.Random.value * 800 + 600), -(UnityEngine.Random.value * 90 + 110), 0);
		}
		fab.name = "alien_zigzag" + fab.GetInstanceID();
		fab.transform.parent = c_game.obj.transform;
		if (!c_game.tutorialMas[12]) {
			GameObject list12 = UnityEngine.Object.Instantiate(list12Pref) as GameObject;
			list12.transform.parent = c_game.obj.transform;
			c_game.tutorialMas[12] = true;
		}
	}

	private void torpeda() {
		GameObject fab = UnityEngine.Object.Instantiate(c_game.oilsmas[4], transform.localPosition - Vector3.up * 100, Quaternion.identity) as GameObject;
		fab.name = "torpeda" + fab.GetInstanceID();
		fab.transform.parent = c_game.obj.transform;
		// Range(-1, 2) gives -1, 0 or 1, so a 300-600 impulse flings the torpedo left or right, or
		// there is no sideways push at all.
		fab.rigidbody.AddForce((300 + UnityEngine.Random.value * 300) * UnityEngine.Random.Range(-1, 2), 0f, 0f, ForceMode.Impulse);
		if (!c_game.tutorialMas[11]) {
			GameObject list11 = UnityEngine.Object.Instantiate(list11Pref) as GameObject;
			list11.transform.parent = c_game.obj.transform;
			c_game.tutorialMas[11] = true;
		}
	}

	private void Update() {
		if (medicTimer > 0f)
		{
			// The drop fires on the frame the countdown crosses 0; after that the timer stays at
			// or below 0 and the drop does not repeat.
			medicTimer -= c_mouse_orbit.dTimer1;
			if (medicTimer <= 0f)
			{
				medicineCreate();
			}
		}
		hpTest();
		timerAlienBorn -= c_mouse_orbit.dTimer1 * 3f * genK;
		timerSinPos += c_mouse_orbit.dTimer1;
		// Bonus aliens from extraAlienCount go out at up to one torpedo and one zigzag per frame,
		// ignoring both the spawn timer and the 20 cap.
		if (c_game.extraAlienCount > 0 && torpedaCounter > 0) {
			torpeda();
			c_game.extraAlienCount--;
		}
		if (c_game.extraAlienCount > 0 && zigzagCounter > 0) {
			zigzag();
			c_game.extraAlienCount--;
		}
		if (timerAlienBorn < 0f && alienCount < 20) {
			// Each spawn tick advances both counters. A torpedo replaces the regular alien once
			// its counter passes torpedaCounter (every 31st tick at 30), and a zigzag does the
			// same once its counter passes zigzagCounter.
			if (torpedaCounter > 0) {
				torpedaTik++;
			}
			if (zigzagCounter > 0) {
				zigzagTik++;
			}
			if (torpedaTik > torpedaCounter) {
				torpedaTik = 0f;
				torpeda();
				zigzagTik = (zigzagTik + 1f) % zigzagCounter;
			}
			else {
				if (zigzagTik > zigzagCounter) {
					zigzagTik = 0f;
					zigzag();
				}
				else {
					// Otherwise one of the first three alien prefabs starts at one of four fixed
					// points, drifting down at 50-100. Its sideways force leans outward at the two
					// outer points.
					int i = UnityEngine.Random.Range(0, 3);
					int j = UnityEngine.Random.Range(0, 4);
					GameObject fab = UnityEngine.Object.Instantiate(c_game.oilsmas[i]) as GameObject;
					fab.name = "alien";
					fab.transform.parent = c_game.obj.transform;
					if (j == 0) {
						fab.transform.localPosition = new Vector3(-94f, 412f, 0.5f);
						fab.constantForce.force = new Vector3(-UnityEngine.Random.value * 40 - 10, -50 - UnityEngine.Random.value * 50, 0);
					}
					else {
						if (j == 1) {
							fab.transform.localPosition = new Vector3(-78f, 328f, 0.5f);
							fab.constantForce.force = new Vector3((UnityEngine.Random.value * 100 - 60), -50 - UnityEngine.Random.value * 50, 0);
						}
						else {
							if (j == 2) {
								fab.transform.localPosition = new Vector3(23f, 300f, 0.5f);
								fab.constantForce.force = new Vector3((UnityEngine.Random.value * 100 - 40), -50 - UnityEngine.Random.value * 50, 0);
							}
							else {
								fab.transform.localPosition = new Vector3(88f, 390f, 0.5f);
								fab.constantForce.force = new Vector3((UnityEngine.Random.value * 40 + 10), -50 - UnityEngine.Random.value * 50, 0);
							}
						}
					}
				}
			}
			// Next spawn after 0.4-1.9 units, which the timer spends at 3 * genK a second.
			timerAlienBorn = 0.4f + UnityEngine.Random.value * 1.5f;
		}
		// Wrapping at 3.14 covers one full period of cos(2t), so the bob repeats smoothly with 5
		// units of swing either way.
		if (timerSinPos > 3.14f) {
			timerSinPos = 0f;
		}
		transform.localPosition = new Vector3(transform.localPosition.x, oldPos + Mathf.Cos(timerSinPos * 2) * 5, transform.localPosition.z);
	}
}
