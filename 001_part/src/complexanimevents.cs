/// <summary>
/// Each frame, checks for `anim.frameCount` being exactly 10 while `c_store.sStore.sound` is true,
/// then plays `load.dolphine`'s clip; `once` blocks any replay.
/// </summary>
public class complexanimevents : UnityEngine.MonoBehaviour
{
    public complex_anim anim;
    private bool once = true;

    void Start()
    {
    }

    void Update()
    {
        if ((anim.frameCount == 10 && once == true) && c_store.sStore.sound == true)
        {
            load.dolphine.PlayOneShot(load.dolphine.clip);
            once = false;
        }
    }
}
