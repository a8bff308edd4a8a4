/*
 * Keeps a drink child on this seated figure and swaps the figure for another prefab when shared
 * game state calls for it. A drink spawns when a random countdown runs out, or when the object is
 * clicked, at most once per press. The static mine flag turns the figure into the dead prefab.
 * More than six finished aliens while c_game.buldozer is false turns it into girl_up.
 */
using UnityEngine;

public class c_girl_sit : MonoBehaviour
{
    public GameObject drinkPref;
    public GameObject dead;
    public static bool mine;

    GameObject drink;
    float drinkTimer;
    bool once = true;
    void Start ()
    {
        drinkTimer = Random.value * 30;
    }

    void Update ()
    {
        drinkTimer -= c_mouse_orbit.dTimer1;
        if(drinkTimer < 0){
            if(drink == null){
                drink = Instantiate(drinkPref)as GameObject;
                drink.transform.parent = transform;
            }
            // The countdown restarts even when a drink already exists, so no spawn is queued.
            drinkTimer = Random.value * 30;
        }
        if(c_mouse_orbit.onceDownObjName == name && once && drink == null){
            drink = Instantiate(drinkPref)as GameObject;
            drink.transform.parent = transform;
            once = false;
        }

        if(c_mouse_orbit.isMouseButtonUp){
            once = true;
        }
    
        if(mine){
            DestroyImmediate(drink);
            Destroy(gameObject);
            GameObject deadGirl = Instantiate(dead)as GameObject;
            if(c_game.obj != null){
                deadGirl.transform.parent = c_game.obj.transform;
            }
        }

        if(c_alienend.alienFinishCount > 6 && !c_game.buldozer){
            DestroyImmediate(drink);
            Destroy(gameObject);
            GameObject girl = Instantiate(Resources.Load ("Prefabs/girl_up"))as GameObject;
            if(c_game.obj != null){
                girl.transform.parent = c_game.obj.transform;
            }
        }
    }
}
