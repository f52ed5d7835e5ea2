/*
 * Plays whole paths through several scenes by typed input and checks that they connect: a won
 * level leads to the next, turning and walking end in a kill, the slideshow gives way to the menu,
 * and the music setting carries into a round.
 */
using UnityEngine;
using Xunit;

public class JoinTests
{
	[Fact]
	public void KillingTheLastZombieOfALevelCompletesItAndNextLoadsTheNextLevel()
	{
		Play.Start("Level1");
		Play.Do("click 800 680");
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		for (int shot = 0; shot < 8; shot++) Play.Do("button Fire");
		Play.Do("wait 0.1");
		Assert.True(ZombieCount.isMissionComplete);
		Assert.Contains("texture bgMissionCompleteTexture at 0,0 1024x768", Engine.drawn);
		// The two-second wait comes before the click because NEXT is ignored earlier in a level.
		Play.Do("wait 2", "click 850 570");
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void ThePlayerTurnsWalksAndShootsTheZombieAhead()
	{
		Play.Start("MapView");
		Play.Do("button Level Button 1", "wait 11.5");
		var player = Play.Find("Player").transform;
		Play.Do("drag 500 400 600 400");
		// A 100-pixel drag times aimSensitivity 0.2 turns the yaw by 20 degrees.
		Assert.Equal(20, player.rotation.eulerAngles.y, 1);
		Play.Do("drag 600 400 500 400", "axis Vertical 1", "wait 1", "axis Vertical 0");
		// The reverse drag sets the yaw back to 0, so one second at walkSpeed 3 moves the player 3
		// units along z.
		Assert.Equal(3, player.position.z, 0);
		var zombie = Play.Find("FemaleZombie").GetComponent<EnemyAI>();
		Play.Do("button Fire", "button Fire", "button Fire");
		// Each shot does 25, so three shots leaving 25 means the zombie started at 100 and the
		// fourth shot kills it.
		Assert.Equal(25, zombie.hp);
		Play.Do("button Fire");
		Assert.False(zombie);
		Assert.NotNull(Play.Find("DeadBody(Clone)"));
	}

	[Fact]
	public void TheSlideshowEndsInTheMenuAfterTwentySecondsOrATouch()
	{
		foreach (var skip in new[] { "wait 20", "touch 500 400" })
		{
			Play.Start("MainMenu");
			Play.Do(skip);
			Assert.NotNull(Play.Find("Menu"));
			Assert.Null(Play.Find("SlideShow"));
		}
	}

	[Fact]
	public void MusicTurnedOffInTheMenuStaysOffInGamePlay()
	{
		Play.Start("MainMenu");
		Play.Do("touch 500 400", "click 870 620", "touch 170 430", "wait 0.1", "button Level Button 1", "wait 0.1");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.False(Play.Find("GamePlay Music").GetComponent<AudioSource>().isPlaying);
	}
}
