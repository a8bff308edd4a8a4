using UnityEngine;
using System.Collections.Generic;

public class c_game : MonoBehaviour {

	private float listTimer; //Таймер подсказок
	public GameObject list1Pref; 
	public GameObject list2Pref;
	public GameObject list3Pref;
	public GameObject list4Pref;
	public GameObject list5Pref;
	public GameObject list6Pref;
	public GameObject list7Pref;
	public GameObject list8Pref;
	public GameObject list9Pref;
	public GameObject list10Pref;
	public GameObject list13Pref;
	public GameObject list14Pref;
	public GameObject list16Pref;

	public static bool[] tutorialMas = new bool[17]; //булевый массив статуса подсказок
	private int bakenDestroyersCount = 0;
	
	public static float gameTime = 0; //Время прошедшее с момента запуска игры
	
	public static GameObject[] mobmas = new GameObject[20]; // 0 - лодка справа налево; 1 - мелкая птица; 2 - большая птица; 3 - дельфин; 4 - сёрфер; 5 - лодка слева направо; 6 - судно с исследователем; 7 - подлодка; 8 - инопланетные тарелочки; 9 - инопланетные мины; 10 - корабль с пилотом-киллером; 12 - вертолёт
	public static GameObject[] oilsmas = new GameObject[5]; //0-2 - пришельцы; 3 - зигзаг; 4 - пришелец с торпедой
	private GameObject[] shipmas = new GameObject[4]; // порто-корабли
	public static Material[] momMaterial = new Material[4];

	public static List<GameObject> shipList = new List<GameObject>();
	
	public static int animalsAndRestCount = 0;
	private float animalAndRestTimer;
	
	public static bool[] openAnimals;
	
	public static int extraAlienCountMax = 0;//доп к колличеству инопланетян на корабле
	public static int extraAlienCount = 0;
	
	public static bool isPlay = false;
	
	public static GameObject obj;
	
	public static int shipsOnScreen = 0;
	public static int maxShipsOnScreen = 2;
	
	private float shipDelayTimer = 120;//таймер задержки появления кораблей
	
	public static bool katerEnable = false;
	public static bool smokerEnable = false;
	public static bool pirateEnable = false;
	public static bool alienSubmarineEnable = false;
	public static bool hobot_illuminatorEnable = false;
	
	private List<int> mobCollection = new List<int>();
	/// <summary>
	/// Allows only one hostile group at a time. It is set when a plate, submarine, mine or killer
	/// pilot spawns, and each of those spawns requires it to be false.
	/// </summary>
	public static bool negative_group = false;
	
	private bool mineEnable = false;//если можно создавать мину
	
	public static float[] shipTimer = new float[4];
	/// <summary>
	/// The first mine countdown is 20..55. It only runs once mines are unlocked.
	/// </summary>
	float bombaTimer = 20 + Random.Range(0, 36); // через сколько появляется мина creat(9)
	private float seaTime = Random.value*10;
	private float helicopterTime = 90; // creat(12)
	private float bakenDestroyersTime = 40; //через какое время появляется разрушитель бакенов

	public static bool buldozer = false;//проиходит ли расчистка маяка

	public static GameObject buldozerClock;
	public static GameObject shipClock;

	private c_clock buldozerClockScript;
	private c_clock shipClockScript;
	private AudioSource tick;
	
	/// <summary>
	/// Start raises this threshold above any score carried into the game.
	/// </summary>
	private int subCap = 100000;//сколько очков нужно набрать для появления спасательной подлодки
	
	public static float alienMomsHelth = 12;//здоровье инопланетных мам
	
	public static float timer_to_alienDrop = -3.0f;
	
	public static bool skaterMonster = false;
	//--------------------------------------------------------------------------
	void OnEnable(){ //запускается при каждом запуске игры, в том числе и при рестарте
		isPlay = true;
		
		
		//чтение информации о том что было выключено
		if (c_menu_button.tempAudio != null) {
			// Puts each paused sound back at its saved time and replays only the ones that were
			// playing. The three lists are then emptied so nothing is restored twice.
			for (int i = 0; i < c_menu_button.tempAudio.Length; i++){
				c_menu_button.tempAudio[i].time = c_menu_button.tempnumbers[i];
				if (c_menu_button.tempBools[i])
					c_menu_button.tempAudio[i].Play();
			}
		}
		c_menu_button.tempAudio = new AudioSource[0];
		c_menu_button.tempBools.Clear();
		c_menu_button.tempnumbers.Clear();
		
		// Moves the hidden objects back by 1000 on z. Destroyed entries are dropped, and the index
		// steps back after each removal so the next entry is not skipped.
		for (int i = 0; i < c_hide_move.trans.Count; i++){
			if(c_hide_move.trans[i] != null)
				c_hide_move.trans[i].localPosition += Vector3.forward*1000;
			else{
				c_hide_move.trans.RemoveAt(i);
				i--;
			}
		}
		
		disable_on_start.enable = true;

		// The alien object is hidden only while the drop timer is still below 2.1, that is, before
		// the drop sequence has got far.
		if(create_alien_game.obj != null && timer_to_alienDrop < 2.1f)//если объект есть
			create_alien_game.obj.SetActiveRecursively(false);
	}

	void Awake(){ // Запускается при самом первом запуске игры в этой сцене
		obj = gameObject;
	}

	void Start () { //Запускается при каждом запуске игры, но не запускается при рестарте
		
		//увеличение порога для возможного появления спасательной подлодки --------------
		for(int i =0; i < 20000; i++)
			if(subCap < c_score.score)
				subCap += 100000;
			else
				break;
		print(subCap);
		
		//подготовка сцены---------------------
		c_girl_no.no = false;
		openAnimals = new bool[11];
		loadMobs();
		c_prepare_lvl.func();
		//-------------------------------------
		//время до выброса кораблей-------------------
		shipTimer[0] = 0.5f + Random.value*0.6f;
		shipTimer[1] = 0.9f + Random.value*1.6f;
		shipTimer[2] = 0.6f + Random.value*0.2f;
		shipTimer[3] = 1.1f + Random.value*0.7f;
		//--------------------------------------------
		//добавление тикания часов-------------------------
		tick = gameObject.AddComponent<AudioSource>();
		tick.clip = Resources.Load("Sound/tickW") as AudioClip;
		tick.playOnAwake = false;
		tick.loop = true;
		//--------------------------------------------
		
		if(c_store.sStore.lvl == 1){
			// Level 1 opens with one boat and with baken creation blocked.
			create_baken.bakenBlock = true;
			GameObject boat = Instantiate(mobmas[constants.katerRight]) as GameObject;
			boat.transform.parent = transform;
			boat.transform.localPosition = new Vector3(500, 210, -2f - (-c_mouse_orbit.worldCoord.y - 520)/30);
		}
	
	}
	
	private void list1Call(){ // подсказка 1
		GameObject list = Instantiate(list1Pref) as GameObject;
		list.transform.parent = obj.transform;
	}
	
	private void list2Call(){ // подсказка 2
		GameObject list = Instantiate(list2Pref) as GameObject;
		list.transform.parent = obj.transform;
	}
	
	private void list4Call(){ // подсказка 4
		GameObject list = Instantiate(list4Pref) as GameObject;
		list.transform.parent = obj.transform;
		tutorialMas[4] = true;
	}
	
	private void list16Call(){ // подсказка 16
		GameObject list = Instantiate(list16Pref) as GameObject;
		list.transform.parent = obj.transform;
		tutorialMas[16] = true;
	}
	
	private void loadMobs(){//загрузка всех объектов
		for(int i = 0; i < 3; i++)//2
			oilsmas[i] = Resources.Load("Prefabs/alien"+(i+1)) as GameObject;
		oilsmas[3] = Resources.Load("Prefabs/zigzag") as GameObject;
		oilsmas[4] = Resources.Load("Prefabs/alien_torpeda") as GameObject;
		
		for (int i = 0; i < 4; i++)//3
			shipmas[i] = Resources.Load("Prefabs/ship"+(i+1)) as GameObject;
		
		mobmas[constants.dolphin] = Resources.Load("Prefabs/dolphinAlpha") as GameObject;
		mobmas[constants.hobotokira] = Resources.Load("Prefabs/alien_hobot_kurus") as GameObject;
		mobmas[constants.pirates] = Resources.Load("Prefabs/alien_plate") as GameObject;
		mobmas[constants.smoker] = Resources.Load("Prefabs/smoker/smoker_boat") as GameObject;
		mobmas[constants.submarine] = Resources.Load("Prefabs/alien_submarine/alien_sub_create") as GameObject;
		mobmas[constants.serfer] = Resources.Load("Prefabs/serfer") as GameObject;
		mobmas[constants.heli] = Resources.Load("Prefabs/helicopter") as GameObject;
		mobmas[constants.kater] = Resources.Load("Prefabs/boatLeftRight") as GameObject;
		mobmas[constants.katerRight] = Resources.Load("Prefabs/boatRightLeft") as GameObject;
		mobmas[constants.birdSmall] = Resources.Load("Prefabs/birdsmall") as GameObject;
		mobmas[constants.birdBig] = Resources.Load("Prefabs/birdbig") as GameObject;
		mobmas[constants.bomba] = Resources.Load("Prefabs/alien_mine") as GameObject;
	}

	private void dolphin(){ // создаётся дельфин
		animalsAndRestCount++;
		
		//продумываем позицию------------------------
		float ryandon1= Random.value*480;
		int ryandon2= Random.Range(0, 2);
		//-------------------------------------
		
		//добавления и определения позиций--------------
		GameObject anim = Instantiate (mobmas[constants.dolphin]) as GameObject;
		anim.transform.parent = transform;
		
		if(checkShipCollide(ryandon1-310))
			ryandon1 = 340 + Random.value*140;
		
		if (ryandon2 == 0){
			// The depth term puts lower objects nearer the camera, so overlapping sprites stack by
			// height.
			anim.transform.localPosition = new Vector3 (c_mouse_orbit.worldCoord.x - 90, 
                                                            ryandon1 -310, -2f - (-c_mouse_orbit.worldCoord.y - 
			                     ryandon1) / 30);
			anim.transform.localScale = new Vector3(-1, 1, 1);
		}else{
			anim.transform.localPosition = new Vector3 (-c_mouse_orbit.worldCoord.x + 90, 
                                                            ryandon1-310, -2f - (-c_mouse_orbit.worldCoord.y - 
			                     ryandon1) / 30);
		}
		//-------------------------------------
		anim.name = "dolphin" + anim.GetInstanceID();//обозначение по заголовку
	}
	
	private void createSmokerBoat(){ // создаётся корабль с исследователем
		int i = Random.Range(0, 2);//определение направления движения
		float whatPosition= Random.value*480;
		
		//добавление объекта и определения позиции-----------
		GameObject ship = Instantiate(mobmas[constants.smoker]) as GameObject;
		ship.transform.parent = transform;
		
		if(checkShipCollide(whatPosition-310))
			whatPosition = 340 + Random.value*140;
		
		if(i==0){
			ship.transform.localPosition = new Vector3(c_mouse_orbit.worldCoord.x-90, whatPosition-310, -2f - (-c_mouse_orbit.worldCoord.y-whatPosition)/30);
			ship.transform.localScale = new Vector3(-1, 1, 1);
		}else{
			ship.transform.localPosition = new Vector3(-c_mouse_orbit.worldCoord.x+90, whatPosition-310, -2f - (-c_mouse_orbit.worldCoord.y-whatPosition)/30);
		}
		//-------------------------------------
		
 		if(!tutorialMas[9]){ //добавление подсказки
			ship = Instantiate(list9Pref) as GameObject;
			ship.transform.parent = obj.transform;
			tutorialMas[9] = true;
		}
	}
	
	private void createAlienSubmarine(){ //создание инопланетной подлодки
		animalsAndRestCount++;
		
		//определение позиции------------------------
		int i = Random.Range(0, 2);
		float whatPosition = Random.value*200 - 100;
		//-------------------------------------
		
		//добавление объекта и определения позиций--------------
		GameObject ship = Instantiate(mobmas[constants.submarine]) as GameObject;
		ship.transform.parent = obj.transform;
		
		if(i==0){
			ship.transform.localPosition = new Vector3(-c_mouse_orbit.worldCoord.x-90, whatPosition, -2f - (-c_mouse_orbit.worldCoord.y-(whatPosition+310))/30);
		}else{
			ship.transform.localPosition = new Vector3(c_mouse_orbit.worldCoord.x+90, whatPosition, -2f - (-c_mouse_orbit.worldCoord.y-(whatPosition+310))/30);
			ship.transform.localScale = new Vector3(-1, 1, 1);
		}
		//---------------------------------------
		
		ship.name = "aSub" + ship.GetInstanceID();//обозначение по заголовку
		
		if(!tutorialMas[5]){ //добавление подсказки
			ship = Instantiate(list5Pref) as GameObject;
			ship.transform.parent = obj.transform;
			tutorialMas[5] = true;
		}
	}

	private void createSerfer(){//создание сёрфера на воде

		//определение позиции------------------------
		int whatMaterial = Random.Range(0,6);
		int ryandon = Random.Range (0, 2);
		float whatPosition= Random.value*480;
		//-------------------------------------
		
		animalsAndRestCount++;
		
		//добавление объекта и определения позиций---------------
		GameObject ship = Instantiate (mobmas[constants.serfer]) as GameObject;
		ship.renderer.sharedMaterial = Resources.Load("Materials/serfer"+whatMaterial) as Material;
		ship.transform.parent = transform;
		
		if(checkShipCollide(whatPosition-310))
			whatPosition = 340 + Random.value*140;
		
		if (ryandon == 0) {
			ship.transform.localPosition = new Vector3 (c_mouse_orbit.worldCoord.x - 90, whatPosition + 10 -310, -2f - (-c_mouse_orbit.worldCoord.y - whatPosition) / 30);
			ship.transform.localScale = new Vector3(-1, 1, 1);
			ship.GetComponent<c_linear_move>().speed *= -1;
		} else {
			ship.transform.localPosition = new Vector3 (-c_mouse_orbit.worldCoord.x + 90, whatPosition + 10 -310, -2f - (-c_mouse_orbit.worldCoord.y - whatPosition) / 30);
		}
		//-----------------------
		
		ship.name = "serfer" + ship.GetInstanceID();//обозначение по заголовку
		
		if(!tutorialMas[6]){//добавление подсказки для сёрфера
			ship = Instantiate(list6Pref) as GameObject;
			ship.transform.parent = obj.transform;
			tutorialMas[6] = true;
		}
	}
	
	private void helicopter(){ // создаётся вертолёт
		
		int ryandon = Random.Range (0, 2);//определение позиции
		
		GameObject ship = Instantiate(mobmas[constants.heli]) as GameObject;//добавление объекта и определения позиций
		ship.transform.parent = transform;
		if (ryandon == 0) {
			ship.transform.localPosition = new Vector3(c_mouse_orbit.worldCoord.x-90, Random.value*380-190, -29);
			ship.GetComponent<c_helicopter>().speed *= -1;
			ship.transform.localScale = new Vector3(-1, 1, 1);
		}else{
			ship.transform.localPosition = new Vector3(-c_mouse_orbit.worldCoord.x+90, Random.value*380-190, -29);
		}
		
		ship.name = "helicopter" + ship.GetInstanceID();
		
		if(!tutorialMas[14]){//добавление подсказки для геликоптера
			ship = Instantiate(list14Pref) as GameObject;
			ship.transform.parent = obj.transform;
			tutorialMas[14] = true;
		}
	}
	
	private void humanSub(){ //создание спасательной подлодки-------------------
		GameObject ship = Instantiate(Resources.Load("Prefabs/rocksub")) as GameObject;
		ship.transform.parent = obj.transform;
	}
	//------------------------------------
	
	private void hobot_killer(){//создание корабля с киллером-пилотом
		animalsAndRestCount++;
		negative_group = true;
		
		Instantiate(mobmas[constants.hobotokira]);
		//позиция определена заранее
		
		if(!tutorialMas[13]){//добавление подсказки на корабль с киллером-пилотом
			GameObject list = Instantiate(list13Pref) as GameObject;
			list.transform.parent = obj.transform;
			tutorialMas[13] = true;
		}
	}
	
	private void plateCreate(){//создание летающих тарелочек
		animalsAndRestCount++;
		//опрелеление позиции
		int ryandon = Random.Range(0,2);
		//--------------------------------------------------
		
		
		GameObject plates = Instantiate(mobmas[constants.pirates]) as GameObject;//добовление объекта и определения её позиции
		plates.transform.parent = obj.transform;
		if(ryandon == 0){
			plates.transform.localPosition = new Vector3(c_mouse_orbit.worldCoord.x-64, Random.value*300-150, -30);
			plates.GetComponent<c_plate_move>().speed = 50;
		}else{
			plates.transform.localPosition = new Vector3(-c_mouse_orbit.worldCoord.x+64, Random.value*300-150, -30);
			plates.GetComponent<c_plate_move>().speed = -50;
		}
		
		plates.name = "plate" + plates.GetInstanceID();//название тарелочек == название заголовка
		
		if(!tutorialMas[8]){//добавление подсказки для тарелочек.
			plates = Instantiate(list8Pref) as GameObject;
			plates.transform.parent = obj.transform;
			tutorialMas[8] = true;
		}
	}
	
	private void boatSkater(){//создание обычного корабля или корабля с монстрами
		float whatPosition= Random.value*480;
		int ryandon = Random.Range(0, 2);//определение направления
		
		GameObject ship;//добавление объекта
		if(ryandon == 0)
			ship = Instantiate (mobmas[constants.kater]) as GameObject;
		else
			ship = Instantiate (mobmas[constants.katerRight]) as GameObject;
		//-----------------------
		
		//вероятность скейтёрабонка
		if(Random.value < 0.75f && !skaterMonster){
			skaterMonster = true;
			ship.GetComponent<c_skater>().shark = true;
			
			if(!tutorialMas[7]){//добавление подсказки о скейтербонках
				GameObject list = Instantiate(list7Pref) as GameObject;
				list.transform.parent = obj.transform;
				tutorialMas[7] = true;
			}
		}
		
		if(checkShipCollide(whatPosition-310))
			whatPosition = 340 + Random.value*140;
		
		ship.transform.parent = transform;//определение позиции
		if (ryandon == 0) {
			ship.transform.localPosition = new Vector3 (c_mouse_orbit.worldCoord.x - 150, whatPosition -310, -2f - (-c_mouse_orbit.worldCoord.y - whatPosition) / 30);
		} else {
			ship.transform.localPosition = new Vector3 (-c_mouse_orbit.worldCoord.x + 150, whatPosition-310, -2f - (-c_mouse_orbit.worldCoord.y - whatPosition) / 30);
		}
		
		ship.name = "boatWithSkater" + ship.GetInstanceID();//обозначение по заголовку
		
	}
	
	private void birdCreateSmall(){ //создание видоизменённого мелкого воробья
		animalsAndRestCount++;
		
		GameObject bird = Instantiate (mobmas[constants.birdSmall]) as GameObject;//добавление объекта и определение позиции
		bird.transform.parent = transform;
		
		int ryandon = Random.Range(0, 2);
		
		if (ryandon == 0) {
			bird.transform.localPosition = new Vector3(c_mouse_orbit.worldCoord.x-90, Random.value*620-350, -31);
			bird.GetComponent<c_linear_move>().speed *= -1;
			bird.GetComponent<c_sprite>().leftRightSide = 1;
		}else{
			bird.transform.localPosition = new Vector3(-c_mouse_orbit.worldCoord.x+90, Random.value*620-350, -31);
		}
		
		
		bird.name = "bird"+bird.GetInstanceID();//обозначение по заголовку
		
	}
	
	private void birdCreateBig(){//создание большего воробья
		animalsAndRestCount++;
		
		GameObject bird = Instantiate (mobmas[constants.birdBig]) as GameObject;//добавление объекта и определение позиции
		bird.transform.parent = transform;
		
		int ryandon = Random.Range(0, 2);
		
		if (ryandon == 0) {
			bird.transform.localPosition = new Vector3(c_mouse_orbit.worldCoord.x-90, Random.value*620-350, -31);
			bird.GetComponent<c_linear_move>().speed *= -1;
			bird.GetComponent<c_sprite>().leftRightSide = 1;
		}else{
			bird.transform.localPosition = new Vector3(-c_mouse_orbit.worldCoord.x+90, Random.value*620-350, -31);
		}
		
		bird.name = "bird" + bird.GetInstanceID();//обозначение по заголовку
	}
	
	private void createMine(){//создание мины---------------------
		animalsAndRestCount++;
		
		//добавление объекта и определение позиции
		GameObject mine = Instantiate(mobmas[constants.bomba]) as GameObject;
		// Mines are named by time, not by instance ID.
		mine.name = "mine_t" + Time.time;
		
		//позиция определена в c_alien_mine_late::Update()
		//----------------------
		
		if(!tutorialMas[10]){//добавление подсказки
			mine = Instantiate(list10Pref) as GameObject;
			mine.transform.parent = obj.transform;
			tutorialMas[10] = true;
		}
	}
	//-----------------------------------
	
	private void bakenSlayerFunc(){ //Нападение на баки
		// The lower bound of 1 means index 0 of the baken array is never attacked.
		int ryandon = Random.Range(1, c_unempty.baken.Length);//определение битого бака
		if(create_baken.notEmpty && c_unempty.baken[ryandon] != null && 
		   c_unempty.baken[ryandon].active && c_unempty.baken[ryandon].collider.enabled &&
		   c_unempty.baken[ryandon].GetComponent<ConfigurableJoint>()){
		   	
			//добавление объекта и определение позиций-------------
			GameObject enemy = Instantiate(Resources.Load("Prefabs/baken_slayer"), 
                                                c_unempty.baken[ryandon].transform.position, 
                                                Quaternion.identity) as GameObject;
			
			// Moves the slayer slightly toward the camera so it draws over the baken it spawns on.
			enemy.transform.localPosition -= new Vector3(0,0,0.1f);
			c_unempty.softeningBakens();
			
			if(!tutorialMas[3]){//вывод подсказки если она не выводилась ранее
				enemy = Instantiate(list3Pref) as GameObject;
				enemy.transform.parent = obj.transform;
				tutorialMas[3] = true;
			}
			//---------------------------------
			
			Destroy(c_unempty.baken[ryandon].GetComponent<ConfigurableJoint>());//удаление уже выбранного сцепления
		}
	}
	
	private void animalsAndRest(){ // Создание подвижных животных
		// If this check fails, the timer stays at or below zero and the check is retried every
		// frame.
		if(animalsAndRestCount < 3 && alienMomsHelth > 0 && create_alien_game.obj.active){//если достаточно ямы
			// With two or more spawned, the wait is much longer. The timer runs at 20 times
			// dTimer1, so 18..126 units means 0.9..6.3 dTimer1 units.
			if(animalsAndRestCount < 2)
				animalAndRestTimer = 18 + Random.value*108;
			else
				animalAndRestTimer =  48 + Random.value*308;

			// Stays 0 when the bag is empty, as on the very first call. No branch below handles 0,
			// so that call spawns nothing but still refills the bag.
			int someRyandon = 0;
			
			// Draws without replacement. Every unlocked kind comes out once before any kind
			// repeats.
			if(mobCollection.Count > 0){
				int iRyan = Random.Range(0, mobCollection.Count);
				someRyandon = mobCollection[iRyan];
				mobCollection.RemoveAt(iRyan);
			}
			
			// The bag refills only when it is empty, so kinds unlocked mid-cycle join only at the
			// next refill.
			if(mobCollection.Count == 0) {	
				for(int i = 0; i < 11; i++)
					if(openAnimals[i])
						mobCollection.Add(i);
			}
			
			if(someRyandon == constants.birdSmall)
				birdCreateSmall();
			else if(someRyandon == constants.birdBig)
				birdCreateBig();
			else if(someRyandon == constants.dolphin)
				dolphin();
			else if(someRyandon == constants.serfer)
				createSerfer();
			else if(someRyandon == constants.kater)
				katerEnable = true;
			else if(someRyandon == constants.pirates)
				pirateEnable = true;
			else if(someRyandon == constants.hobotokira)
				hobot_illuminatorEnable = true;
			else if(someRyandon == constants.bomba)
				mineEnable = true;
			else if(someRyandon == constants.submarine)
				alienSubmarineEnable = true;
			else if(someRyandon == constants.smoker)
				smokerEnable = true;
			
		}
	}
	
	private void time(){ //определяет время игры, и создаёт объекты в соответствии с этим временем.
		
		float t1 = gameTime;
		gameTime += c_mouse_orbit.dTimer1;
		// "a" is a 2-second bucket index, found by casting to int before the integer divide. For
		// example, t1 = 3.9 gives (int)5.9 = 5 and 5/2 = 2, and gameTime = 4.1 gives 6/2 = 3. The
		// block below therefore runs once each time gameTime crosses an even second.
		int a = (int)(t1+2)/2;
		
		if(a < (int)(gameTime+2)/2){
			// Turns the bucket back into whole seconds, the even boundary before the one just
			// crossed. In the example, bucket 2 becomes 2 seconds. Capping at maxGameTime keeps
			// the unlocks below from moving past the level's limit.
			a = (a-1)*2;
			
			if(a > c_prepare_lvl.maxGameTime)
				a = c_prepare_lvl.maxGameTime;
			
			// Unlocks are checked only on 30-second marks. Each flag only ever goes from false to
			// true, so later marks re-set earlier flags harmlessly.
			if(a % 30 == 0){
				if(a >= 120) openAnimals[constants.pirates] = true; // тарелочка 2 минуты
				if(a >= 180) openAnimals[constants.serfer] = true; //сёрфер 3 минуты
				if(a >= 240) openAnimals[constants.kater] = true; // судно 4 минуты
				if(a >= 300) openAnimals[constants.submarine] = true; // подлодка 5 минут
				if(a >= 360) openAnimals[constants.smoker] = true; // судно на маршруте 6 минут
				if(a >= 420) openAnimals[constants.bomba] = true; // мина 7 минут
				if(a >= 480) openAnimals[constants.hobotokira] = true; //корабль с киллером 8минут
			}
			
			// This runs once per 2-second tick, so the starting value of 40 means a baken attack
			// every 20 ticks, or 40 seconds of game time.
			bakenDestroyersTime -= 2;
			if(bakenDestroyersTime <= 0){ // разрушитель бакенов
				bakenDestroyersTime = 40;
				bakenDestroyersCount++;
				
				// Every fourth destroyer slot, once the submarine is unlocked, is spent on an
				// alien submarine instead of a baken attack, and the count starts over.
				if(bakenDestroyersCount > 3 && openAnimals[constants.submarine]){
					bakenDestroyersCount = 0;
					alienSubmarineEnable = true;
				}else{
					bakenSlayerFunc();
				}
			}	
		}
	}
	
	void Update () {
		
		// The threshold advances by only one step per frame, so a score that jumps past several
		// thresholds at once releases one rescue submarine per frame until the threshold catches
		// up.
		if(subCap < c_score.score){//порог для очков продвигается дальше
			humanSub();//запуск спасательной подлодки------
			subCap+=100000;//сколько осталось до следующего спасения
			//---------------------------------------------
		}
		
		if(seaTime > 0){ //морские звуки
			seaTime -= c_mouse_orbit.dTimer1;
			
			if(seaTime <= 0){
				audio.Play();
				seaTime = Random.value*33;
			}
		}

		if(animalAndRestTimer > 0){
			animalAndRestTimer -= c_mouse_orbit.dTimer1*20;
		}
		if(animalAndRestTimer <= 0){
			animalsAndRest();
		}	
		
		//запуск времени для игры
		time();
		//------------------------

		if(helicopterTime > 0){ // Время для появления геликоптера
			helicopterTime -= c_mouse_orbit.dTimer1;
			
			if(helicopterTime < 0){
				helicopter();
				helicopterTime = 60;
			}
		}

		
		// The mine countdown runs 100 times faster than dTimer1, and only while a mine is allowed
		// and no hostile group is out.
		if(mineEnable && !negative_group && create_alien_game.obj.active){//если объект можно создавать
			if(bombaTimer > 0)//таймер до появления
				bombaTimer -= c_mouse_orbit.dTimer1*100;
		}
		
		// The flags stay set while the count is 3 or more, so the spawn happens later, once a slot
		// frees.
		if(animalsAndRestCount < 3){//если на борту хватает мест для шарнира
			if(katerEnable){//катер запущен
				boatSkater();
				katerEnable = false;
			}
			if(smokerEnable){//корабль с докторами создан
				createSmokerBoat();
				smokerEnable = false;	
			}
			
			
			// negative_group is set before spawning, so the later hostile checks in this same
			// frame already see it.
			if(pirateEnable && !negative_group && create_alien_game.obj.active){
				negative_group = true;
				plateCreate();
				pirateEnable = false;
			}
			
			if(hobot_illuminatorEnable && c_ship.targetShip != null &&
			   !negative_group && create_alien_game.obj.active && 
			   c_ship.targetShip.GetComponent<c_ship>().hobot != null){
				hobot_killer();
				hobot_illuminatorEnable = false;
			}
			
			if(alienSubmarineEnable && !negative_group && create_alien_game.obj.active){
				negative_group = true;
				createAlienSubmarine();
				alienSubmarineEnable = false;
			}
			
			if(bombaTimer < 0 && create_alien_game.obj.active &&  mineEnable && !negative_group){
				negative_group = true;
				createMine();
				mineEnable = false;
			}
		}
		
		if(c_number_label.comboTimer > 0)//время добавления монет на предыдущем корабле
			c_number_label.comboTimer -= c_mouse_orbit.dTimer1;
		
		if(buldozerClock != null && !tutorialMas[4])//подсказка о часах
			list4Call();
		
		if(shipClock != null && !tutorialMas[16])//подсказка о часах
			list16Call();
		
		// Starts the 30-count clearing clock when coast_bar reaches 10 (20 ends the game), no clock
		// exists and no clearing is running.
		if(load.coast_bar == 10 && buldozerClock == null && !buldozer){//если баров расчистки маяка много, и нет часов расчиски маяка
			if(!tick.isPlaying)
				tick.Play();
			
			buldozerClock = Instantiate(Resources.Load("Prefabs/clock"), new Vector3(-c_mouse_orbit.worldCoord.x - 50, -c_mouse_orbit.worldCoord.y - 100, -40), Quaternion.identity) as GameObject;//добавление часом  и их иконки
			GameObject buldozerIco = Instantiate(Resources.Load("Prefabs/buldozer_ico"), new Vector3(-c_mouse_orbit.worldCoord.x - 110, -c_mouse_orbit.worldCoord.y - 100, -40), Quaternion.identity) as GameObject;
			buldozerClock.transform.parent = transform;
			buldozerIco.transform.parent = buldozerClock.transform;
			buldozerClockScript = buldozerClock.GetComponentInChildren<c_clock>();//скрипт часом
			buldozerClockScript.setTimer = 30;//таймер
		}
		
		if(c_store.sStore.lvl > 3){ //если уровень сложности позволяет
			if(shipDelayTimer > 0)//задержка на создание кораблей
				shipDelayTimer -= c_mouse_orbit.dTimer1;
				
			// The ship clock appears only when the delay has run out and the screen has no ships.
			// Extra aliens are reset for the ship it will release.
			if(shipClock == null && shipDelayTimer < 0 && shipsOnScreen == 0){ //если можно добавить корабль, а часов на корабль нет
				if(!tick.isPlaying)
					tick.Play();
				
				shipClock = Instantiate(Resources.Load("Prefabs/clock"), new Vector3(-c_mouse_orbit.worldCoord.x - 50, -c_mouse_orbit.worldCoord.y - 200, -40), Quaternion.identity) as GameObject;
				GameObject shipIco = Instantiate(Resources.Load("Prefabs/ship_ico"), new Vector3(-c_mouse_orbit.worldCoord.x - 110, -c_mouse_orbit.worldCoord.y - 200, -40), Quaternion.identity) as GameObject;
				shipClock.transform.parent = transform;
				shipIco.transform.parent = shipClock.transform;
				shipClockScript = shipClock.GetComponentInChildren<c_clock>();
				shipClockScript.setTimer = 15;
				extraAlienCount = extraAlienCountMax;
			}
			
			// The alarm sets the delay back to 120, which reopens createShip. The shared tick
			// stops only if the other clock is gone too.
			if(shipClockScript != null && shipClockScript.alarm){ //выпустить корабль
				Destroy(shipClock);
				shipClock = null;
				shipDelayTimer = 120;
				if(buldozerClock == null)
					tick.Stop();
			}
		}
		
		// Both clocks share one tick source, so it stops only when neither clock exists.
		if(shipClock == null && buldozerClock == null && tick.isPlaying)
			tick.Stop();
		
		// When the clock fires, the bar is emptied so the full-bar check does not start a new
		// clock during the clearing.
		if(buldozerClockScript != null && buldozerClockScript.alarm){
			load.coast_bar = 0;
			Destroy(buldozerClock);
			buldozerClock = null;
			GameObject buldozerObj = Instantiate(Resources.Load("Prefabs/buldozer")) as GameObject;
			buldozerObj.transform.parent = transform;
			buldozer = true;
			if(shipClock == null)
				tick.Stop();
		}
		
		// The timer starts at -3 and stops counting at 4.5. Hint 1 appears at -1, the alien ship
		// turns on between 1 and 2, and hint 2 appears once, on the frame the timer reaches 4.5.
		if(timer_to_alienDrop < 4.5f){
			timer_to_alienDrop +=  c_mouse_orbit.dTimer1;
			
			if(timer_to_alienDrop < 2 && timer_to_alienDrop >= 1 && c_alien_ship.obj != null){
				c_alien_ship.obj.active = true;
			}
			
            if (timer_to_alienDrop >= 4.5f && c_store.sStore.lvl == 1)
                list2Call();

            if (timer_to_alienDrop >= -1 && !tutorialMas[0] && c_store.sStore.lvl == 1)
            {
                list1Call();
                tutorialMas[0] = true;
            }
				
		}
		//----------------------------------
		
		
		if(load.coast_bar == 20 && c_alien_coast.timer == c_alienend.alienFinishCount){//если  маяк разрушен
			gameOver();
			return;
		}
		
		createShip();//Проверка на создание кораблей
		
	}
	
	private void createShip(){ //добавление порто-кораблей
		// Ships come out only while the delay timer is still positive. Once the ship clock's 120
		// has run out, the port ships stop until the alarm sets it back to 120.
		if(shipDelayTimer > 0){//проверка на наличие задержки в создании кораблей
			for(int i = 0; i < 4; i++){ // i - перебор всех типов кораблей
				// A timer of exactly 0 turns that ship type off for good.
				if(shipTimer[i] != 0){//если можно добавлять корабли
					// One ship per frame at most, because of the break below. A type whose timer
					// has run out waits at a negative value until the on-screen limit allows it.
					if(shipTimer[i] < 0 && shipsOnScreen < maxShipsOnScreen){//если на экран можно вывести ещё корабли
						shipTimer[i] = 1.1f + Random.value*0.7f;//добавление времени до следующего захода корабля
						shipsOnScreen ++;//увеличение количества кораблей на сцене
						
						int ryandon = Random.Range(0, 2);//определение позиции

                        // Lanes sit 70 apart, from 0 down to -350, with ±5 of jitter. If another
                        // ship lies within 50 of the chosen lane, the lane is picked again without
                        // jitter.
                        float whatPosition = -70*Random.Range(0, 6) + Random.value*10 - 5;
						for(int j =0; j < shipList.Count; j++){
							if(shipList[j] == null){
								shipList.RemoveAt(j);
								j--;
							}else{
								float distance = whatPosition - shipList[j].transform.localPosition.y;
								if(distance > -50 && distance < 50){
                                    whatPosition = -70*Random.Range(0, 6);
                                    j = -1;
								}	
									
							}
						}

						GameObject ship = Instantiate (shipmas[i]) as GameObject;// добавление корабля
						ship.transform.parent = transform;//определение позиции и направления
						if(ryandon == 0){
							ship.transform.localPosition = new Vector3(c_mouse_orbit.worldCoord.x - 150, whatPosition, -2f - (-c_mouse_orbit.worldCoord.y-(whatPosition+310))/30);
						}else{
							ship.transform.localPosition = new Vector3(-c_mouse_orbit.worldCoord.x + 150, whatPosition, -2f - (-c_mouse_orbit.worldCoord.y-(whatPosition+310))/30);
							ship.transform.localScale = new Vector3(-1, 1, 1);
							ship.GetComponent<c_ship>().speed *= -1;
						}

						ship.name = "ship" + i.ToString() + ship.GetInstanceID();//определение имени
						shipList.Add(ship);
						break;//конец цикла этого кара
					}
					// Runs only on frames when this type did not spawn, because the spawning
					// branch breaks out of the loop first.
					shipTimer[i] -= 0.1f*c_mouse_orbit.dTimer1;//продолжение времени до создания порто-корабля
				}
			}
		}
	}

	/// <summary>
	/// Returns true when y lies within 70 of any ship. Destroyed entries are pruned on the way.
	/// Callers then move the spawn to 340..480, which is 30..170 after the -310 offset.
	/// </summary>
	private bool checkShipCollide(float y){ // проверка позиции, является ли она безопасной для моря?
		for(int i =0; i < shipList.Count; i++){
			if(shipList[i] == null){
				shipList.RemoveAt(i);
				i--;
			}else{
				float distance = y - shipList[i].transform.localPosition.y;
				if(distance > -70 && distance < 70){
					return true;
				}
			}
		}
		
		return false;
	}
	
	private void gameOver(){//запуск завершения игры -----------------------
		// The controller is destroyed first, so no further Update runs while the scene is torn
		// down.
		DestroyImmediate(gameObject); //исключаем присутствие лишних объектов
		load.coast_bar = 0;
		c_alienend.alienFinishCount = 0;
		
		if(create_baken.empty_rotator != null)
			DestroyImmediate(create_baken.empty_rotator);
		
		for(int i = 0; i < c_unempty.baken.Length; i++){
			DestroyImmediate(c_unempty.baken[i]);		
		}
		
		Instantiate(Resources.Load("Prefabs/game_over")); //окно со статистикой после смерти
		
		c_alien.ningePos.Clear();
		load.coast_bar = 0;
	}
	//-----------------------------------------------------------------------------------
}
