/*
 * Level banner. Start registers it as lvltext, shifts it left for some languages, writes the level
 * into both labels and hides it. OnEnable writes the level again each time it is shown. The static
 * timer is shared by all instances. Only the instance with numberNumber 0 advances it while the
 * game plays. The banner fades between timer 3 and 4, and after that is reset to full alpha and
 * hidden.
 */
using UnityEngine;

public class c_level_number : MonoBehaviour 
{
    public static float timer;
    public static GameObject lvltext;
    public int numberNumber;
    public new_label[] number = new new_label[2]; 
    
    float alpha;
    Renderer leveltext;

	void Start () 
    {
        // The shift is -72 for "JAP" and -112 for "KOR" or "CHI".
        if (localisation.language == "JAP") transform.Translate(-72, 0, 0);
        if (localisation.language == "KOR" || localisation.language == "CHI") transform.Translate(-112, 0, 0);

        lvltext = gameObject;
        setNumber();
        gameObject.SetActiveRecursively(false);
	}
    void OnEnable()
    {
        setNumber();
    }

    public void setNumber()
    {
        number[0].setText(c_store.sStore.lvl.ToString());
        number[1].setText(c_store.sStore.lvl.ToString());
    }
	
	void Update () 
    {
            if(numberNumber == 0 && c_game.isPlay)
            {
                if (timer < 5)
                    timer += c_mouse_orbit.dTimer1;
                // Setting timer to 5 makes this block run once. Alpha goes back to 1 before
                // hiding, so the next time the banner is shown it starts opaque.
                if (timer > 4 && timer < 5)
                {
                    timer = 5;
                    var rend = GetComponentsInChildren<Renderer>();
                    for (int i = 0; i < rend.Length; i++)
                    {
                        Vector4 color = rend[i].material.color;
                        color.w = 1;
                        rend[i].material.color = color;
                    }
                    
                    gameObject.SetActiveRecursively(false);
                }
            }

        // alpha = 1 - (timer - 3). Example: timer 3.5 gives 0.5, and timer 4 gives 0.
        if (timer > 3)
        {
            Renderer[] rend = GetComponentsInChildren<Renderer>();
            alpha = 1 - (timer - 3);
            for (int i = 0; i < rend.Length; i++)
            {
                Vector4 colorr = rend[i].material.color;
                colorr.w = alpha;
                rend[i].material.color = colorr;
            }
        }
	}
}
