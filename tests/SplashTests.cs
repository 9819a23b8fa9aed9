/*
 * Tests the splash scene from Scenes.BuildSplash: with runWithOutStop set it plays its sound,
 * fades the title in and loads Menu between about 3.8 and 4.1 s, and without it the splash stays.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void SplashPlaysItsSoundFadesTheTitleInAndLoadsTheMenuAfterFourSeconds()
	{
		Engine.Reset();
		Premenu.runWithOutStop = true;
		Scenes.BuildSplash();
		// 441000 samples at 44100 Hz give a ten-second clip that is still playing when checked.
		GameObject.Find("Premenu").audio.clip = AudioClip.Create("intro", 441000, 1, 44100, false);
		Engine.Step();
		Assert.True(GameObject.Find("Premenu").audio.isPlaying);
		Engine.Run(3.8f);
		Assert.Equal(1, GameObject.Find("Title").guiTexture.color.a, 3);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.3f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SplashStaysWhileRunWithOutStopIsFalse()
	{
		Engine.Reset();
		Premenu.runWithOutStop = false;
		Scenes.BuildSplash();
		Engine.Run(6);
		// The static flag is restored before the asserts, so a failing assert cannot leave it
		// false for later tests.
		Premenu.runWithOutStop = true;
		Assert.Equal("", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Premenu"));
	}
}
