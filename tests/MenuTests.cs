using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ButtonSoundKeepsOtherSoundsAcrossScenesAndCounts()
	{
		string output = Game.Run("mainMenuScene", "frames 1;click 1;frames 2");
		Assert.Contains("Loaded scene Levels", output);
		mainMenuSounds sounds = GameObject.Find("otherSounds").GetComponent<mainMenuSounds>();
		Assert.Equal(1, sounds.count);
		Assert.Contains("Sound: buttonClick on otherSounds", output);
	}
}
