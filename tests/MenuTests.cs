// Jobs 3 and 4: the sound and music buttons of the main menu, tapped through c_mouse_orbit.
using System.IO;
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>
/// Each test taps a toggle through Tap, checks the stored flag, the audio it drives and which of
/// the on and off button objects the menu now shows, then taps the other object to switch it back.
/// </summary>
public class MenuTests : GameTest
{
	[Fact]
	public void Job3_SoundButtonTurnsSoundOffAndBack()
	{
		StartGame();

		Tap("sound_on");

		Assert.False(c_store.sStore.sound);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, load.listSound.volume);
		Assert.Null(GameObject.Find("sound_on"));
		Assert.NotNull(GameObject.Find("sound_off"));

		Tap("sound_off");

		Assert.True(c_store.sStore.sound);
		Assert.Equal(1f, AudioListener.volume);
		Assert.NotNull(GameObject.Find("sound_on"));
		NoExceptions();
	}

	[Fact]
	public void Job4_MusicButtonStopsAndStartsTheMusic()
	{
		StartGame();
		// The music is started by hand so that the tap on music_on has something to stop.
		c_bgm.reggy.Play();

		Tap("music_on");

		Assert.False(c_store.sStore.music);
		Assert.False(c_bgm.reggy.isPlaying);
		Assert.NotNull(GameObject.Find("music_off"));
		Assert.Null(GameObject.Find("music_on"));

		Tap("music_off");

		Assert.True(c_store.sStore.music);
		Assert.True(c_bgm.reggy.isPlaying);
		Assert.NotNull(GameObject.Find("music_on"));
		NoExceptions();
	}
}
