/*
 * Drives the watcher tower. When it is clicked, or the static bomb flag is set, while bumpAccess
 * is true, it hides itself and spawns the falling-watcher animation. When that animation reaches
 * frame 14, it shows the tower again and spawns a watcher_crouch already set to frame 4. Once
 * load.coast_bar drops below 15 while c_watcher.globRing exists, the ring is replaced by a
 * watcher_watch prefab.
 */
using UnityEngine;

public class c_watcher_tower : MonoBehaviour
{
    public static Transform tower;
    public static bool bomb, bumpAccess;
    public GameObject watcherFall;
    complex_anim watcherFallAnim;
    bool once = true;

    void Awake ()
    {
        // Set in Awake, before any Start runs, so the static reference is ready early.
        tower = transform;
    }

    void Start ()
    {
        GameObject tower = Instantiate(Resources.Load ("Prefabs/watcher_crouch")) as GameObject;
        if(c_game.obj != null){
            tower.transform.parent = c_game.obj.transform;
        }
    }
	
    void Update ()
    {
        if((c_mouse_orbit.onceDownObjName == name && bumpAccess && once)||(bomb && bumpAccess)){
            // Here tower is the static field, this transform, because the local variables named
            // tower exist only inside their own blocks.
            GameObject fall = Instantiate(watcherFall, tower.localPosition, Quaternion.identity) as GameObject;
            watcherFallAnim = fall.GetComponent<complex_anim>();
            // Clearing bumpAccess stops repeated falls and also enables the restore check below.
            bumpAccess = false;
            gameObject.renderer.enabled = false;
            bomb = false;
            once = false;
        }

        if(c_mouse_orbit.isMouseButtonUp){
            once = true;
        }
        if(!bumpAccess&& watcherFallAnim != null && watcherFallAnim.frameCount == 14 && !gameObject.renderer.enabled){
            gameObject.renderer.enabled = true;
            DestroyImmediate(watcherFallAnim.gameObject);
            GameObject tower = Instantiate(Resources.Load ("Prefabs/watcher_crouch")) as GameObject;
            if(c_game.obj){
                tower.transform.parent = c_game.obj.transform;
            }
            tower.renderer.material.mainTextureOffset = new Vector2(0.36f, 0);
            tower.GetComponent<complex_anim>().frameCount = 4;
            tower.GetComponent<complex_anim>().j = 4;
        }
        if(load.coast_bar < 15 && c_watcher.globRing != null){
            GameObject noWatchTower = Instantiate(Resources.Load ("Prefabs/watcher_watch")) as GameObject;
            if(c_game.obj != null){
                noWatchTower.transform.parent = c_game.obj.transform;
            }
            DestroyImmediate(c_watcher.globRing);
        }
    }
}
