/*
 * Menu and audio tests that wake each behaviour on its own object, step the host clock and check
 * audio plays, menu visibility, the pause flag, Time.timeScale, the frame-time label and volume
 * values.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
	[Fact]
	public void KnocksComeEveryThreeOrFourSecondsUntilTheDoorDialog()
	{
		Act1Variables story = Asset<Act1Variables>();
		AudioSource audio = new GameObject("door").AddComponent<AudioSource>();
		Live<MannyHouseKnockingHandler>(("act1variables", story), ("audioSource", audio));
		// Five half-second frames reach 2.5 s with no knock; three more reach 4.0 s and one knock;
		// eight more reach 8.0 s and two, so knocks fall three to four seconds apart.
		Frames(5);
		Assert.Equal(0, audio.plays);
		Frames(3);
		Assert.Equal(1, audio.plays);
		Frames(8);
		Assert.Equal(2, audio.plays);

		// Once the door dialog flag is set, ten more seconds bring no further knock.
		story.doorDialog = true;
		Frames(20);
		Assert.Equal(2, audio.plays);
	}

	[Fact]
	public void EscapeTogglesTheMenuThePauseFlagAndTime()
	{
		GameObject[] menu = { new GameObject("menu"), new GameObject("resume") };
		BoolValue paused = Asset<BoolValue>();
		paused.value = true;
		// Starting paused with time stopped shows that waking the menu resets it to hidden,
		// unpaused and running.
		Time.timeScale = 0;
		EscMenu esc = Live<EscMenu>(("deactivate", menu), ("pauseState", paused));
		Assert.Equal((false, false, 1f), (menu.Any(m => m.activeSelf), paused.value, Time.timeScale));

		Host.PressKey(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.Equal((true, true, 0f), (menu.All(m => m.activeSelf), paused.value, Time.timeScale));
		Host.PressKey(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.Equal((false, false, 1f), (menu.Any(m => m.activeSelf), paused.value, Time.timeScale));

		// Hiding through HideMenu instead of Escape must keep the toggle in step, so the next
		// Escape pauses again.
		Host.PressKey(KeyCode.Escape);
		Host.Frame(0.1f);
		esc.HideMenu();
		Assert.Equal((false, false, 1f), (menu.Any(m => m.activeSelf), paused.value, Time.timeScale));
		Host.PressKey(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.True(paused.value);
	}

	[Fact]
	public void TheFpsLabelShowsTheSmoothedUnscaledFrameTime()
	{
		Live<FPSDisplay>();
		Time.timeScale = 0;
		// Two hundred 20 ms frames with time stopped let the smoothed reading settle on the
		// unscaled frame time.
		Frames(200, 0.02f);
		(string text, GUIStyle style) = Assert.Single(Host.labels);
		Assert.Equal("20.0 ms (50 fps)", text);
		Assert.Equal(21, style.fontSize);
	}

	[Fact]
	public void VolumeSlidersShowAndStoreTheVolumeThatSourcesFollow()
	{
		FloatValue volume = Asset<FloatValue>();
		volume.value = 0.3f;
		Slider slider = new GameObject("slider").AddComponent<Slider>();
		VolumeSliders sliders = Live<VolumeSliders>(("slider", slider), ("volume", volume));
		Assert.Equal(0.3f, slider.value);
		AudioSource music = new GameObject("music").AddComponent<AudioSource>();
		Live<VolumeSetter>(("Volume", volume), ("source", music));

		slider.value = 0.7f;
		sliders.WriteValue();
		Assert.Equal(0.7f, volume.value);
		// The volume setter applies the stored value to its source on the next frame.
		Host.Frame(0.1f);
		Assert.Equal(0.7f, music.volume);
	}
}
