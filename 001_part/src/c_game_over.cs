/*
 * Game-over sequence. Start records the score in the high score and in a scoreboard of at most
 * seven entries, ordered from highest score down. The board is three lists of scores, names and
 * dates that share each index. Update moves a phase counter forward every 0.2 seconds of game
 * time. The phases step through the alien frames, the eye texture frames and the "tgame" and
 * "tover" objects. After phase 30, this object slides sideways until shift reaches 768. Then the
 * kill list is shown and GO is destroyed. Once the kill list no longer exists, the four buttons
 * are enabled.
 */
using UnityEngine;

public class c_game_over : MonoBehaviour
{
    public GameObject GO, killList;
    public Collider[] buttons;
    int currentPhase;
    float shift;
    /// <summary>
    /// -1 means the score did not make the board. Any other value is the index it was stored at.
    /// </summary>
    public static int currentScorePlace = -1;
    float timer;

    void Start()
    {
        currentScorePlace = -1;

        audio.Play();
        killList.SetActiveRecursively(false);
        c_game.shipsOnScreen = 0;

        // A change to the shared material reaches every renderer that uses it, so the eye is reset
        // to its first frame here.
        object_mass.mas["eye"].renderer.sharedMaterial.mainTextureOffset = Vector2.zero;

        c_game.timer_to_alienDrop = 0;

        if (c_score.score > c_store.sStore.highScore) c_store.sStore.highScore = c_score.score;

        // The new score goes in before the first lower score. Equal scores stay above it because
        // the test is strict. Example: for board [900, 500, 300] and score 500, the score goes in
        // at index 2.
        for (int i = 0; i < c_store.sStore.scoreBoardScore.Count; i++)
        {
            if (c_store.sStore.scoreBoardScore[i] < c_score.score)
            {
                c_store.sStore.scoreBoardScore.Insert(i, c_score.score);
                if (c_store.sStore.scoreBoardScore.Count > 7) 
                    c_store.sStore.scoreBoardScore.RemoveAt(c_store.sStore.scoreBoardScore.Count - 1);
                currentScorePlace = i;
                break;
            }
        }
        // If no entry is lower, the score is added at the end only while the board has fewer than
        // seven entries. On a full board the place stays -1.
        if (c_store.sStore.scoreBoardScore.Count < 7 && currentScorePlace == -1)
        {
            c_store.sStore.scoreBoardScore.Add(c_score.score);
            currentScorePlace = c_store.sStore.scoreBoardScore.Count - 1;
        }
        if (currentScorePlace != -1)
        {
            // Names and dates are inserted at the same index and trimmed to the same cap of seven,
            // so entry i of each list stays together.
            c_store.sStore.scoreBoardName.Insert(currentScorePlace, c_store.sStore.name);
            if (c_store.sStore.scoreBoardName.Count > 7)
                c_store.sStore.scoreBoardName.RemoveAt(c_store.sStore.scoreBoardName.Count - 1);
            c_store.sStore.scoreBoardDate.Insert(currentScorePlace, System.DateTime.Now.ToShortDateString());
            if (c_store.sStore.scoreBoardDate.Count > 7)
                c_store.sStore.scoreBoardDate.RemoveAt(c_store.sStore.scoreBoardDate.Count - 1);
        }
    }
	
	void Update ()
    {
        timer += c_mouse_orbit.dTimer1;
        
        // timer goes back to 0 rather than dropping 0.2, so one phase lasts at least 0.2 seconds.
        if (timer > 0.2f) 
        {
            timer = 0;
            currentPhase++;
        }

        if (currentPhase < 10)
        {
            // Each phase from 1 to 9 destroys the previous alien frame and shows the current one.
            // Phase 0 only shows "alien0".
            if (currentPhase > 0)
                DestroyImmediate(object_mass.mas["alien" + (currentPhase - 1)]);
            
            object_mass.mas["alien" + currentPhase].SetActiveRecursively(true);
        }
        if (currentPhase == 10)
        {
            DestroyImmediate(object_mass.mas["alien9"]);
            object_mass.mas["alienfin"].SetActiveRecursively(true);
            object_mass.mas["eye"].SetActiveRecursively(true);
        }
        if (currentPhase == 11)
        {
            // The eye strip has four frames a quarter wide. Phases 11 to 13 step through 0.25, 0.5
            // and 0.75, and phases 16 to 22 switch between 0 and 0.75.
            object_mass.mas["eye"].renderer.sharedMaterial.mainTextureOffset = new Vector2(0.25f, 0);
        }
        if (currentPhase == 12)
        {
            object_mass.mas["eye"].renderer.sharedMaterial.mainTextureOffset = new Vector2(2f / 4, 0);
        }
        if (currentPhase == 13)
        {
            object_mass.mas["eye"].renderer.sharedMaterial.mainTextureOffset = new Vector2(3f / 4, 0);
            object_mass.mas["tgame"].SetActiveRecursively(true);
        }
        if (currentPhase == 16)
        {
            object_mass.mas["eye"].renderer.sharedMaterial.mainTextureOffset = new Vector2(0, 0);
        }
        if (currentPhase == 18)
        {
            object_mass.mas["eye"].renderer.sharedMaterial.mainTextureOffset = new Vector2(3f / 4, 0);
            object_mass.mas["tover"].SetActiveRecursively(true);
        }
        if (currentPhase == 20)
        {
            object_mass.mas["eye"].renderer.sharedMaterial.mainTextureOffset = new Vector2(0, 0);
        }
        if (currentPhase == 22)
        {
            object_mass.mas["eye"].renderer.sharedMaterial.mainTextureOffset = new Vector2(3f / 4, 0);
        }

        if (currentPhase > 30)
        {
            if (c_bgm.reggy.volume != 1) c_bgm.reggy.volume = 1;
            // shift grows by 600 per real second, so it takes about 1.28 seconds to pass 768. It
            // is then set to exactly 768, which stops the growth.
            if (shift != 768)
                shift += Time.deltaTime * 600;

            if (shift > 768)
            {
                // enabled is this component's own flag, which is true while Update runs.
                killList.SetActiveRecursively(enabled);
                // The list moves by half of (-worldCoord.x * 2 - 768). Example: worldCoord.x of
                // -512 moves it by 128.
                killList.transform.localPosition = new Vector3(killList.transform.localPosition.x + (-c_mouse_orbit.worldCoord.x * 2 - 768) / 2, killList.transform.localPosition.y, killList.transform.localPosition.z);
                if (GO != null)
                    DestroyImmediate(GO);
                shift = 768;
            }

            // This object follows shift only while the kill list exists but is inactive. Once the
            // list is destroyed, buttons must hold at least four colliders.
            if (killList != null)
            {
                if (!killList.active)
                    transform.localPosition = new Vector3(shift, 0, 0);
            }
            else
            {
                buttons[0].enabled = true;
                buttons[1].enabled = true;
                buttons[2].enabled = true;
                buttons[3].enabled = true;
            }
        }
    }
}
