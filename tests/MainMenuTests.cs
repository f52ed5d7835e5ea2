using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void VolumeButtonStopsAndStartsTheMenuMusic()
	{
		Play.Start("MenuScene");
		Play.Do("wait 0.1");
		var bgMusic = Play.Find("Music").GetComponent<AMusicManagers>().bgMusic;
		Assert.True(bgMusic.isPlaying);
		Play.Do("click 50 690");
		Assert.False(bgMusic.isPlaying);
		Play.Do("click 50 690");
		Assert.True(bgMusic.isPlaying);
	}
}
