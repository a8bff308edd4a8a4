/*
 * Pop-up that shows a combo's kill count and removes itself after two seconds of game time. At 20
 * or more kills it waits one second, then shows a bonus and adds it to c_score.score. After that
 * it fades out over one more second.
 */
using UnityEngine;

public class c_combo_cloud : MonoBehaviour {

    public static GameObject realCloud;

    public GameObject label, kill, bonus;
    public new_label labelScript;
    public int kills;

    float timer;

    void Awake()
    {
    }

	void Start () 
    {
        if (c_game.obj != null) transform.parent = c_game.obj.transform;
        bonus.SetActiveRecursively(false);
        labelScript.text = kills.ToString();
        
        // Starting at -1 delays the bonus by one second. It also pushes the fade to between two
        // and three seconds after start.
        if (kills > 19) timer = -1;

        // A negative x scale on this object mirrors its children. Flipping their x scale cancels
        // that, so the text reads normally.
        if(transform.localScale.x < 0)
        {
            bonus.transform.localScale = new Vector3(-1f, 1f, 1f);
            kill.transform.localScale = new Vector3(-1f, 1f, 1f);
            label.transform.localScale = new Vector3(-1f, 1f, 1f);
        }
    }
	
	void Update () 
    {
        timer += c_mouse_orbit.dTimer1;
        // The !bonus.active check lets the bonus score be added only once. Example: 25 kills gives
        // 1000 + 5 * 100 = 1500.
        if (kills > 19 && timer > 0 && !bonus.active)
        {
            bonus.SetActiveRecursively(true);
            kill.SetActiveRecursively(false);
            labelScript.setText((1000 + (kills - 20) * 100).ToString());
            c_score.score += 1000 + (kills - 20) * 100;
            label.renderer.material.color = Color.red;
        }

        if (timer > 1)
        {
            Renderer[] render = GetComponentsInChildren<Renderer>();
            for (int i = 0; i < render.Length; i++)
            {
                // Alpha goes from 1 at timer 1 to 0 at timer 2, which is when the object is
                // destroyed.
                render[i].material.color = new Color(render[i].material.color.r, render[i].material.color.g, render[i].material.color.b, 1 - (timer - 1));
            }
    
            if (timer > 2)
            {
                DestroyImmediate(gameObject);
            }
        }
	}
}
