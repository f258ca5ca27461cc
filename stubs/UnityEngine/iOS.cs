// Stand-in for the device's notification service (UnityEngine.iOS.NotificationServices): a device
// token once registered, and the notifications the host delivers.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.iOS
{
	[Flags]
	public enum NotificationType
	{
		None = 0,
		Badge = 1,
		Sound = 2,
		Alert = 4
	}

	public sealed class RemoteNotification
	{
		public string alertBody { get; internal set; }
	}

	public sealed class NotificationServices
	{
		static readonly List<RemoteNotification> received = new List<RemoteNotification>();
		static byte[] token;

		static NotificationServices()
		{
			Engine.resetting += () =>
			{
				received.Clear();
				token = null;
			};
		}

		public static byte[] deviceToken { get { return token; } }
		public static RemoteNotification[] remoteNotifications { get { return received.ToArray(); } }

		public static void RegisterForNotifications(NotificationType notificationTypes, bool registerForRemote)
		{
			// Here the token is at once the UTF-8 bytes of SystemInfo.deviceUniqueIdentifier; on
			// iOS it arrives later from the push service.
			if (registerForRemote)
				token = Encoding.UTF8.GetBytes(SystemInfo.deviceUniqueIdentifier);
		}

		public static void ClearRemoteNotifications()
		{
			received.Clear();
		}

		/// <summary>Host only: a remote notification arrives.</summary>
		public static void Deliver(string alertBody)
		{
			received.Add(new RemoteNotification { alertBody = alertBody });
		}
	}
}
