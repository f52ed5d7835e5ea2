/*
 * Drives the menu scenes by clicks, touches and keys, and checks the music toggle, the store link,
 * the quit question, the music object that outlives scene loads, level selection, and the textured
 * buttons that highlight on hover and load their scenes.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void VolumeMoreAndTheQuitQuestionWork()
	{
		Play.Start("MenuScene");
		var bgMusic = Play.Find("Music").GetComponent<AMusicManagers>().bgMusic;
		Assert.True(bgMusic.isPlaying);
		// The same spot toggles the background music off and on; Play.Start sets MainMenu.vol on,
		// so each run begins with it playing.
		Play.Do("click 50 690");
		Assert.False(bgMusic.isPlaying);
		Play.Do("click 50 690");
		Assert.True(bgMusic.isPlaying);
		Play.Do("click 900 540");
		Assert.Contains("opens https://play.google.com/store/apps/developer?id=", Engine.log);
		Assert.Contains("sound bgbuttonSound_Clip on Music", Engine.log);
		// Escape raises the quit question and the click at 630 455 dismisses it; on a fresh
		// question the click at 400 455 quits.
		Play.Do("key Escape", "click 630 455", "wait 0.05");
		Assert.DoesNotContain(Engine.drawn, d => d.StartsWith("box AlertBackGroundTexture"));
		Play.Do("key Escape");
		Assert.Contains(Engine.drawn, d => d.StartsWith("box AlertBackGroundTexture"));
		Play.Do("click 400 455");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void BackgroundMusicSwitchesClipsLivesOnAndIsSilentWhileOff()
	{
		Play.Start("MenuScene");
		var music = Play.Find("Music").GetComponent<AMusicManagers>();
		music.setGamePlayBGMusic();
		Assert.Equal(music.bgMusic_GamePlayClip, music.bgMusic.clip);
		music.setMenuBGMusic();
		Assert.Equal(music.bgMusic_MenuClip, music.bgMusic.clip);
		Assert.True(music.bgMusic.isPlaying && music.bgMusic.loop);
		Play.Do("click 50 690");
		Engine.log.Clear();
		music.setGamePlayBGMusic();
		Play.Do("click 900 700");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// The music object outlives the scene change, and while muted no clip switch plays or
		// sounds anything.
		Assert.Same(music, Play.Find("Music").GetComponent<AMusicManagers>());
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("plays") || l.StartsWith("sound"));
	}

	[Fact]
	public void OnGuiLevelSelectOpensUnlockedLevelsAndGoesBack()
	{
		Play.Start("LevelSelection");
		Play.Do("click 520 320");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Play.Do("click 360 330");
		Assert.Equal("Level1", Application.loadedLevelName);
		foreach (var back in new[] { "click 90 680", "key Escape" })
		{
			Play.Start("MenuScene");
			var old = Play.Find("Music");
			Play.Do("click 900 700", back);
			Assert.Equal("MenuScene", Application.loadedLevelName);
			// A destroyed UnityEngine.Object tests false, so the Music object brought from the
			// menu is gone after either way back.
			Assert.False(old);
		}
	}

	[Fact]
	public void GuiTextureButtonsHighlightAndLoadTheirScenes()
	{
		// RETRY and NEXT both load lvelno_1 because the scene is chosen by cur_level, which is set
		// to 1 here.
		MapView.cur_level = 1;
		foreach (var (button, at, scene) in new[] { ("PLAY", 170, "MapView"), ("RETRY", 340, "lvelno_1"), ("NEXT", 510, "lvelno_1"), ("HOME", 680, "MainMenu"), ("STORE", 850, "Gallary") })
		{
			Play.Start("MainMenu");
			Play.Do("touch 500 100", "move " + at + " 450");
			Assert.Equal("replay_tex1", Play.Find(button).GetComponent<GUITexture>().texture.name);
			Assert.Contains("sound click on " + button, Engine.log);
			Play.Do("touch " + at + " 450");
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Play.Start("MainMenu");
		Play.Do("touch 500 100", "key Escape");
		Assert.True(Engine.quit);
	}
}
