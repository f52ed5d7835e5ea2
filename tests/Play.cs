using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a run at one of the host's scenes with only the given saved settings, and types the player's commands.
static class Play
{
	public static void Start(string scene, params (string key, int value)[] saved)
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		foreach (var s in saved) PlayerPrefs.SetInt(s.key, s.value);
		MainMenu.vol = true;
		Host.Start(scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (var c in commands) Host.Run(c);
	}

	public static GameObject Find(string name) => GameObject.Find(name);
}
