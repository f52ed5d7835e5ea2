// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service: it shows nothing and says what it would show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;

		public static void Initialize(string appId)
		{
			gameId = appId;
			Engine.Print("Unity Ads: initialized for " + appId);
		}

		/// <summary>
		/// Ready as soon as Initialize ran, unlike Unity Ads, which waits for an ad to load; Show
		/// only logs.
		/// </summary>
		public static bool IsReady() => gameId != null;

		public static void Show() => Engine.Print("Unity Ads: would show a video ad");
	}
}
