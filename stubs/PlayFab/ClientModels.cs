// Stand-in for the PlayFab client SDK's request and result models (the called fields only).
using System;
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	/// <summary>
	/// PlayFab's LoginResult also carries a SessionTicket and a NewlyCreated flag; this one holds
	/// only the id, so a caller cannot tell here whether the login made a new account.
	/// </summary>
	public class LoginResult
	{
		public string PlayFabId;
	}

	public class LoginWithAndroidDeviceIDRequest
	{
		public string AndroidDeviceId;
		public bool? CreateAccount;
		public string TitleId;
	}

	public class LoginWithCustomIDRequest
	{
		public bool? CreateAccount;
		public string CustomId;
		public string TitleId;
	}

	public class LoginWithGoogleAccountRequest
	{
		public bool? CreateAccount;
		public string ServerAuthCode;
		public string TitleId;
	}

	public class GetPlayerProfileRequest
	{
		public string PlayFabId;
		public PlayerProfileViewConstraints ProfileConstraints;
	}

	public class PlayerProfileViewConstraints
	{
	}

	public class GetPlayerProfileResult
	{
		public PlayerProfileModel PlayerProfile;
	}

	public class PlayerProfileModel
	{
		public string DisplayName;
	}

	public class UpdateUserTitleDisplayNameRequest
	{
		public string DisplayName;
	}

	public class UpdateUserTitleDisplayNameResult
	{
	}

	public class UpdateUserDataRequest
	{
		public Dictionary<string, string> Data;
	}

	public class UpdateUserDataResult
	{
	}

	public class GetUserDataRequest
	{
		public List<string> Keys;
	}

	public class GetUserDataResult
	{
		public Dictionary<string, UserDataRecord> Data;
	}

	public class UserDataRecord
	{
		public string Value;
	}

	public class LinkAndroidDeviceIDRequest
	{
		public string AndroidDeviceId;
		public bool? ForceLink;
	}

	public class LinkAndroidDeviceIDResult
	{
	}

	public class LinkGoogleAccountRequest
	{
		public bool? ForceLink;
		public string ServerAuthCode;
	}

	public class LinkGoogleAccountResult
	{
	}

	public class GetTimeRequest
	{
	}

	public class GetTimeResult
	{
		public DateTime Time;
	}

	public class RegisterForIOSPushNotificationRequest
	{
		public string DeviceToken;
	}

	public class RegisterForIOSPushNotificationResult
	{
	}

	public class ExecuteCloudScriptRequest
	{
		public string FunctionName;
		public object FunctionParameter;
		public bool? GeneratePlayStreamEvent;
	}

	public class ExecuteCloudScriptResult
	{
		public object FunctionResult;
	}

	public class ValidateGooglePlayPurchaseRequest
	{
		public string CurrencyCode;
		public uint? PurchasePrice;
		public string ReceiptJson;
		public string Signature;
	}

	public class ValidateGooglePlayPurchaseResult
	{
	}

	public class GetPlayerStatisticsRequest
	{
		public List<string> StatisticNames;
	}

	public class GetPlayerStatisticsResult
	{
		public List<StatisticValue> Statistics;
	}

	public class StatisticValue
	{
		public string StatisticName;
		public int Value;
	}

	public class UpdatePlayerStatisticsRequest
	{
		public List<StatisticUpdate> Statistics;
	}

	public class UpdatePlayerStatisticsResult
	{
	}

	public class StatisticUpdate
	{
		public string StatisticName;
		public int Value;
	}
}
