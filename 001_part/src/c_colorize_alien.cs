/*
 * At start, turns four assigned objects into the variant for the current c_prepare_lvl.alienColor
 * by loading resources whose names end in that value. Entries 0 and 3 get a whole new material.
 * Entries 1 and 2 get only a new main texture.
 */
using UnityEngine;

public class c_colorize_alien : MonoBehaviour {
	
    public GameObject[] turnToColorize;
    //0 - torpeda 1 - serfer2alien 2 - oilalien 3 - zigzag

	void Start () 
    {
        turnToColorize[0].renderer.material = Resources.Load("Materials/torpeda" + c_prepare_lvl.alienColor) as Material;
        turnToColorize[1].renderer.material.mainTexture = Resources.Load("Textures/serfer2alien" + c_prepare_lvl.alienColor) as Texture;
        turnToColorize[2].renderer.material.mainTexture = Resources.Load("Textures/oil_2" + c_prepare_lvl.alienColor) as Texture;
        turnToColorize[3].renderer.material = Resources.Load("Materials/zigzag" + c_prepare_lvl.alienColor) as Material;
	}
	
	void Update () {
	
	}
}
