/*
 * Level picker that sets gameTime to 999 and shows the fps object. It shows c_store.sStore.lvl on
 * two digit quads. Pressing "rocketminus" or "rocketplus" changes the level by one within 1 to 99.
 * The once flag allows one step per press and resets on mouse release.
 */
using UnityEngine;

public class c_dev_menu : MonoBehaviour {
    public GameObject[] lvl = new GameObject[2];
    bool once = true;

	void Start () 
    {
        c_store.sStore.gameTime = 999f;
        c_fps.obj.SetActiveRecursively(true);
        setNumbers();
	}

    void setNumbers()
    {
        lvl[0].renderer.material.mainTextureOffset = new Vector2((c_store.sStore.lvl % 10) / 16f, 0);
        // This quad shows the tens digit. Example: for lvl 47, (47 - 7) / 10 = 4, so the offset is
        // 4/16 here and 7/16 on the units quad.
        lvl[1].renderer.material.mainTextureOffset = new Vector2( ( (c_store.sStore.lvl - c_store.sStore.lvl % 10) / 10) / 16f, 0);
    }
	
	void Update () 
    {
        if (c_mouse_orbit.onceDownObjName == "rocketminus" && once && c_store.sStore.lvl > 1) 
        {
            c_store.sStore.lvl--;
            setNumbers();
            once = false;
        }
        if (c_mouse_orbit.onceDownObjName == "rocketplus" && once && c_store.sStore.lvl < 99)
        {
            c_store.sStore.lvl++;
            setNumbers();
            once = false;
        }
        if (c_mouse_orbit.isMouseButtonUp) once = true;
	}
}
