using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a run at one of the host's scenes with only the given saved settings, and types the player's commands.
static class Play
{
	public static void Start(string scene, params (string key, int value)[] saved)
	{
		// Each run gets a new random prefs file, so only the given keys exist and nothing carries
		// over between tests.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		foreach (var s in saved) PlayerPrefs.SetInt(s.key, s.value);
		// vol is static and would otherwise keep a mute from an earlier test.
		MainMenu.vol = true;
		Host.Start(scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (var c in commands) Host.Run(c);
	}

	// Every zombie in play takes a deadly hit through the script's own ApplyDamage; a frame later the round sees it.
	public static void KillAll()
	{
		// 100 damage is deadly; the 0.1-second wait gives the round a frame to count the kills.
		foreach (EnemyAI zombie in Object.FindObjectsOfType(typeof(EnemyAI))) zombie.ApplyDamage(100);
		Do("wait 0.1");
	}

	public static GameObject Find(string name) => GameObject.Find(name);
}
