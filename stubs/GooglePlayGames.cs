// Stand-in for the Google Play Games plugin (a sign-in service): the signed-in Social user gets a
// server auth code, which the PlayFab server stand-in redeems for that user's Google id.
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		static readonly Dictionary<string, string> issued = new Dictionary<string, string>();
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		static PlayGamesPlatform()
		{
			Engine.resetting += issued.Clear;
		}

		/// <summary>A one-time code for the signed-in user, or null when nobody is signed in.</summary>
		public string GetServerAuthCode()
		{
			if (!Social.localUser.authenticated)
				return null;
			string code = "4/auth-" + (issued.Count + 1);
			issued[code] = Social.localUser.id;
			return code;
		}

		internal static string Redeem(string code)
		{
			string googleId;
			if (code == null || !issued.TryGetValue(code, out googleId))
				return null;
			issued.Remove(code);
			return googleId;
		}
	}
}
