/*
 * Runs single rounds from the level map and checks unlocking, each level's target and timer, the
 * two ways to lose and the ad each brings, the pause menu and its buttons, zombie timing and
 * bites, and when an interstitial is ready.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
	/// <summary>
	/// The Game Manager carries the round's health and HUD fields that the checks read.
	/// </summary>
	static Manager Round() => Play.Find("Game Manager").GetComponent<Manager>();

	[Fact]
	public void FirstRunUnlocksOnlyLevelOneWhoseButtonStartsTheRound()
	{
		Play.Start("MapView");
		Play.Do("button Level Button 2");
		Assert.Equal("MapView", Application.loadedLevelName);
		Play.Do("button Level Button 1");
		Assert.Equal(1, PlayerPrefs.GetInt("Level Number"));
		Assert.Equal("LoadingScene5", Application.loadedLevelName);
	}

	[Fact]
	public void LevelTwoSetsTargetAndTimeAndKillingTheTargetUnlocksLevelThree()
	{
		Play.Start("MapView", ("Level Completed", 3));
		Play.Do("button Level Button 2", "wait 0.1");
		// The hint text must match exactly, doubled and tripled spaces included.
		Assert.Equal("Kill  12   Zombies", Round().hint.text);
		Assert.Equal(12, Object.FindObjectsOfType(typeof(EnemyAI)).Length);
		Play.Do("wait 8");
		Assert.StartsWith("01:59", Round().time.text);
		Assert.Contains(Engine.drawn, d => d.StartsWith("texture healthbarEdge"));
		// Twelve kills give 12 / 12 and 600 points, and winning level 2 raises Level Completed
		// from 3 to 4.
		Play.KillAll();
		Assert.Equal("12 / 12", Round().target.text);
		Assert.Equal("600", Round().scorePointsText.text);
		Assert.NotNull(Play.Find("LevelComplete"));
		Assert.Null(Play.Find("HUD"));
		Assert.DoesNotContain(Engine.drawn, d => d.StartsWith("texture healthbarEdge"));
		Assert.Equal(4, PlayerPrefs.GetInt("Level Completed"));
	}

	[Fact]
	public void LosingAllHealthOrTheTimeOpensGameOver()
	{
		Play.Start("MapView");
		// Standing still for 40 s ends in GameOver with a Unity video ad.
		Play.Do("button Level Button 1", "wait 40");
		Assert.NotNull(Play.Find("GameOver"));
		Assert.Contains("Unity Ads: would show a video ad", Engine.log);
		Play.Start("MapView");
		// Walking backwards for 102 s keeps health at 100, so the clock runs out instead, and this
		// loss shows the AdMob interstitial.
		Play.Do("button Level Button 1", "axis Vertical -1", "wait 102");
		Assert.NotNull(Play.Find("GameOver"));
		Assert.Equal(100, Round().health.value);
		Assert.Equal("00:00:00", Round().time.text);
		Assert.Contains("AdMob: would show an interstitial", Engine.log);
		Assert.DoesNotContain("Unity Ads: would show a video ad", Engine.log);
	}

	[Fact]
	public void InRoundMenusPauseResumeRetryGoHomeAndGoOn()
	{
		Play.Start("MapView", ("Sound", 1));
		Play.Do("button Level Button 1", "wait 11.5", "button Pause");
		Assert.NotNull(Play.Find("PauseMenu"));
		Assert.Null(Play.Find("HUD"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("sound btnClickSound", Engine.log);
		Play.Do("button Resume");
		Assert.Null(Play.Find("PauseMenu"));
		Assert.NotNull(Play.Find("HUD"));
		Assert.Equal(1, Time.timeScale);
		Play.Do("button Pause", "button Retry", "wait 11.5", "button Pause", "button Main Menu");
		// One load of GamePlay comes from the level start and one from Retry.
		Assert.Equal(2, Engine.log.Count(l => l == "loads scene GamePlay"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Play.Start("MapView");
		Play.Do("button Level Button 1", "wait 0.1");
		Play.KillAll();
		Play.Do("button Next");
		Assert.Equal(2, PlayerPrefs.GetInt("Level Number"));
		Assert.Equal("LoadingScene5", Application.loadedLevelName);
		// From level 8, Next reloads GamePlay itself instead of the loading scene, and the new
		// round starts at 0 of 8.
		Play.Start("GamePlay", ("Level Number", 8));
		Play.KillAll();
		Play.Do("button Next", "wait 0.1");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal("0 / 8", Round().target.text);
		Assert.Null(Play.Find("LevelComplete"));
	}

	[Fact]
	public void ZombiesWaitOutTheIntroThenComeBiteEveryTwoSecondsAndDie()
	{
		Play.Start("MapView");
		Play.Do("button Level Button 1", "wait 11");
		var zombie = Play.Find("FemaleZombie");
		Assert.Equal(15, zombie.transform.position.z, 1);
		Play.Do("wait 9");
		Assert.True(zombie.GetComponent<Animation>().IsPlaying("attack1"));
		Assert.True(Play.Find("FatZombiePrefab").GetComponent<Animation>().IsPlaying("walk"));
		// Bites take 5 health two seconds apart: 95 at this point, still 95 1.5 s later, and 90
		// after another 0.5 s.
		Assert.Equal(95, Round().playerHealth);
		Assert.True(Round().hit.enabled);
		Play.Do("wait 1.5");
		Assert.Equal(95, Round().playerHealth);
		Play.Do("wait 0.5");
		Assert.Equal(90, Round().playerHealth);
		var at = zombie.transform.position;
		// Two hits of 60 pass the 100 that KillAll deals, so the zombie dies and leaves a dead
		// body at its last position.
		zombie.GetComponent<EnemyAI>().ApplyDamage(60);
		zombie.GetComponent<EnemyAI>().ApplyDamage(60);
		Play.Do("wait 0.1");
		Assert.False(zombie);
		Assert.Equal("1", Round().kills.text);
		Assert.Equal(at, Play.Find("DeadBody(Clone)").transform.position);
	}

	[Fact]
	public void AnInterstitialShowsOnlyOnceOneWasRequested()
	{
		Play.Start("MapView");
		Play.Do("button Level Button 1");
		Assert.Contains("AdMob: interstitial is not ready yet", Engine.log);
		Play.Do("wait 11.5", "button Pause");
		// ShowInterstitial drops the ad it shows, so with no new request the second Pause finds
		// none ready.
		Assert.Equal("AdMob: would show an interstitial", Engine.log.Last(l => l.StartsWith("AdMob")));
		Play.Do("button Resume", "button Pause");
		Assert.Equal("AdMob: interstitial is not ready yet", Engine.log.Last(l => l.StartsWith("AdMob")));
	}
}
