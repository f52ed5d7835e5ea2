/*
 * Checks edge rules of the game: which wins unlock levels, when Pause and Next are ignored, and
 * the volume toggle while the quit question is up.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void WinningAnOlderLevelUnlocksNothing()
	{
		Play.Start("MapView", ("Level Completed", 3));
		Play.Do("button Level Button 1", "wait 0.1");
		Play.KillAll();
		Assert.NotNull(Play.Find("LevelComplete"));
		Assert.Equal(3, PlayerPrefs.GetInt("Level Completed"));
	}

	[Fact]
	public void PauseIsIgnoredWhileTheIntroRuns()
	{
		Play.Start("MapView");
		// At 9 s the intro still runs; the same button works at 11.5 s.
		Play.Do("button Level Button 1", "wait 9", "button Pause");
		Assert.Null(Play.Find("PauseMenu"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NextDoesNothingInALevelsFirstTwoSeconds()
	{
		Play.Start("Level1");
		Play.Do("click 800 680");
		for (int shot = 0; shot < 8; shot++) Play.Do("button Fire");
		Play.Do("wait 0.1", "click 850 570", "wait 0.1");
		// The click falls inside the level's first two seconds, so it is ignored.
		Assert.True(Time.timeSinceLevelLoad < 2);
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void TheVolumeButtonKeepsTheVolumeWhileTheQuitQuestionShows()
	{
		Play.Start("MenuScene");
		Play.Do("key Escape", "click 50 690");
		Assert.True(MainMenu.vol);
		Assert.True(Play.Find("Music").GetComponent<AMusicManagers>().bgMusic.isPlaying);
	}
}
