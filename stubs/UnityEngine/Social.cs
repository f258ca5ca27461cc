// Stand-in for Unity's Social API with its local platform: the local user signs in (or refuses,
// as the host sets) and each reported achievement's progress is kept.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active { get; set; } = new Local();
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string id { get; }
		string userName { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		void Authenticate(Action<bool, string> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
	}

	public class Local : ISocialPlatform
	{
		/// <summary>Set by the host to play a player who refuses to sign in.</summary>
		public bool refuseSignIn;
		/// <summary>Each achievement's reported progress.</summary>
		public readonly Dictionary<string, double> progress = new Dictionary<string, double>();
		readonly LocalUser user;

		public Local()
		{
			user = new LocalUser(this);
		}

		public ILocalUser localUser { get { return user; } }

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			bool accepted = user.authenticated;
			if (accepted)
				this.progress[achievementID] = progress;
			callback?.Invoke(accepted);
		}

		class LocalUser : ILocalUser
		{
			readonly Local platform;

			public LocalUser(Local platform)
			{
				this.platform = platform;
			}

			public string id { get { return "local-user"; } }
			public string userName { get { return "Local User"; } }
			public bool authenticated { get; private set; }

			public void Authenticate(Action<bool, string> callback)
			{
				authenticated = !platform.refuseSignIn;
				callback?.Invoke(authenticated, authenticated ? string.Empty : "Sign-in refused");
			}
		}
	}
}
