using UnityEngine;

/// <summary>
/// Starts both sources once on Awake when sound is on.
/// </summary>
public class list16 : MonoBehaviour
{
    public AudioSource sound;

    private void Awake()
    {
        base.audio.ignoreListenerVolume = true;
        base.audio.mute = false;
        this.sound.ignoreListenerVolume = true;
        this.sound.mute = false;
        if (c_store.sStore.sound)
        {
            base.audio.Play();
            this.sound.Play();
        }
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
