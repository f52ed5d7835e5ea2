using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
	[Fact]
	public void VolumeButtonStopsAndStartsTheMenuMusic()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Engine.Scene(0, "MenuScene", () =>
		{
			new GameObject("Main Menu").AddComponent<MainMenu>();
			var music = new GameObject("Music") { tag = "MusicManager" }.AddComponent<AMusicManagers>();
			music.bgMusic_MenuClip = new AudioClip("Menu Music");
		});
		Engine.Start("MenuScene");
		Engine.Frame();
		var bgMusic = GameObject.Find("Music").GetComponent<AMusicManagers>().bgMusic;
		Assert.True(bgMusic.isPlaying);
		Engine.click = new Vector2(50, 690);
		Engine.Frame();
		Assert.False(bgMusic.isPlaying);
		Engine.click = new Vector2(50, 690);
		Engine.Frame();
		Assert.True(bgMusic.isPlaying);
	}
}
