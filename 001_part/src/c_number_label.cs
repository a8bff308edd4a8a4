/*
 * Floating score pop-up. On start it adds its score to c_score.score, using the static combo
 * chain, and shows "+score", or "+score*n" in red. It then drifts up and to the right, fades after
 * one second and is destroyed at two seconds.
 */
using UnityEngine;

public class c_number_label : MonoBehaviour 
{
    public string text;
    public float indent = 26f;
    public int score;
    public bool isMom;
    public static float comboTimer;
    public static int comboCounter;
    public new_label labelScript;
    int multiplier;
    
    float time;

    int comboMultiplier(int counter)
    {
        if (counter <= 2) return 2;
        else if (counter <= 4) return 3;
        else if (counter <= 9) return 4;
        else if (counter <= 16) return 5;
        else if (counter <= 30) return 6;
        else return 7;
    }

	void Start ()
    {
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -35);
        if (c_game.obj != null) transform.parent = c_game.obj.transform;
        text = "+" + score.ToString();

        // A label that arrives while comboTimer is still positive extends the chain. Otherwise the
        // chain restarts at 0. Labels with isMom set never count toward the chain or refresh the
        // timer.
        if (comboTimer > 0)
        {
            if (!isMom) comboCounter++;
        }
        else
        {
            comboCounter = 0;
        }
        if (!isMom)
            comboTimer = 1.25f;
        if (comboCounter > 0 && !isMom)
        {
            // The multiplier is the counter plus one. Example: the third quick label has
            // comboCounter 2, so a score of 10 shows "+10*3" and adds 30.
            multiplier = comboCounter;
            text = text + "*" + (multiplier + 1);
            labelScript.red = true;
            
            c_score.score += score * (multiplier + 1);
        }
        else
        {
            c_score.score += score;
        }
        labelScript.setText(text);
	}
	
	void Update () 
    {
        time += Time.deltaTime;
        transform.localPosition += new Vector3(20, 25, 0) * Time.deltaTime;
        // After one second, alpha drops by deltaTime each frame, so it nears zero around the
        // two-second destroy.
        if (time > 1) renderer.material.color -= new Color(0, 0, 0, Time.deltaTime);
        if (time >= 2) DestroyImmediate(gameObject);
	}
}
