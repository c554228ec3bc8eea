// Stand-in for Google Play Games sign-in and leaderboards, and Unity's Social API that routes to
// it. No account can sign in here: Authenticate answers false at once; every other call is only
// recorded in Social.Calls.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static bool DebugLogEnabled;
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		public static PlayGamesPlatform Activate()
		{
			UnityEngine.Social.calls.Add("PlayGamesPlatform.Activate");
			return Instance;
		}

		public void SignOut() => UnityEngine.Social.calls.Add("PlayGamesPlatform.SignOut");
	}
}

namespace GooglePlayGames.BasicApi
{
	/// <summary>The result of a sign-in; here always a failure.</summary>
	public enum SignInStatus { Success, Failed }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		internal static readonly List<string> calls = new List<string>();
		public static IReadOnlyList<string> Calls => calls;
		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ShowLeaderboardUI() => calls.Add("ShowLeaderboardUI");
		public static void ReportScore(long score, string board, Action<bool> callback) => calls.Add($"ReportScore {board} {score}");
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => calls.Add($"ReportProgress {achievementID} {progress}");

		internal static void Reset() => calls.Clear();

		private class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				calls.Add("Authenticate " + GooglePlayGames.BasicApi.SignInStatus.Failed);
				callback(false);
			}
		}
	}
}
