/*
 * Plays this object's audio on Awake when sound is on, then loops an alien animation: 1 s after
 * Start the alien and shipHobot appear with frameCount reset.
 */
using UnityEngine;

public class list13 : MonoBehaviour
{
    public GameObject alienHobot;
    public complex_anim alienHobotAnim;
    public GameObject shipHobot;

    private void Awake()
    {
        base.audio.ignoreListenerVolume = true;
        base.audio.mute = false;
        if (c_store.sStore.sound)
        {
            base.audio.Play();
        }
        print(base.audio.isPlaying);
    }

    private void Start()
    {
        this.alienHobot.active = false;
        base.Invoke("hobotStart", 1f);
    }

    private void hobotStart()
    {
        this.alienHobotAnim.frameCount = 0;
        this.alienHobot.active = true;
        this.shipHobot.active = true;
    }

    private void shipHobotRegeneration()
    {
        this.shipHobot.active = true;
        base.Invoke("hobotStart", 1f);
    }

    private void Update()
    {
        // Once the count hits 9 shipHobot is hidden, and checking shipHobot.active makes this fire
        // once per cycle; it returns 3 s later and hobotStart runs 1 s after that.
        if ((this.alienHobotAnim.frameCount == 9) && this.shipHobot.active)
        {
            this.shipHobot.active = false;
            base.Invoke("shipHobotRegeneration", 3f);
        }
    }
}
