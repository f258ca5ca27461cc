// Stand-in for the PlayFab client SDK: the called requests, answered by the in-memory server
// (PlayFabServer.cs) instead of PlayFab's web service.
using System;
using System.Collections.Generic;
using System.Text.Json;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.Purchasing;

namespace PlayFab
{
	/// <summary>
	/// PlayFab's error also carries an error code and an HTTP status; this one holds only the
	/// message, so callers can tell failures apart only by its text.
	/// </summary>
	public class PlayFabError
	{
		public string ErrorMessage;
	}

	public static class PlayFabSettings
	{
		public static string DeviceUniqueIdentifier { get { return SystemInfo.deviceUniqueIdentifier; } }
	}

	public static class PlayFabClientAPI
	{
		/// <summary>
		/// The SDK sends each request over the web, calls back on a later frame and hands
		/// customData back in the result; here the in-memory server calls back before the method
		/// returns, and customData is ignored in every method.
		/// </summary>
		public static void LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() => new LoginResult { PlayFabId = PlayFabServer.Login(a => a.DeviceIds, request.AndroidDeviceId, request.CreateAccount) }, resultCallback, errorCallback, false);
		}

		public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() => new LoginResult { PlayFabId = PlayFabServer.Login(a => a.CustomIds, request.CustomId, request.CreateAccount) }, resultCallback, errorCallback, false);
		}

		public static void LoginWithGoogleAccount(LoginWithGoogleAccountRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() => new LoginResult { PlayFabId = PlayFabServer.Login(a => a.GoogleIds, PlayFabServer.RedeemGoogleCode(request.ServerAuthCode), request.CreateAccount) }, resultCallback, errorCallback, false);
		}

		public static void GetPlayerProfile(GetPlayerProfileRequest request, Action<GetPlayerProfileResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() => new GetPlayerProfileResult { PlayerProfile = new PlayerProfileModel { DisplayName = PlayFabServer.Find(request.PlayFabId).DisplayName } }, resultCallback, errorCallback);
		}

		public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				PlayFabServer.Require(!string.IsNullOrEmpty(request.DisplayName), "Invalid input parameters");
				PlayFabServer.current.DisplayName = request.DisplayName;
				return new UpdateUserTitleDisplayNameResult();
			}, resultCallback, errorCallback);
		}

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				PlayFabServer.Require(request.Data != null, "Invalid input parameters");
				foreach (KeyValuePair<string, string> pair in request.Data)
					PlayFabServer.current.Data[pair.Key] = pair.Value;
				return new UpdateUserDataResult();
			}, resultCallback, errorCallback);
		}

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				GetUserDataResult result = new GetUserDataResult { Data = new Dictionary<string, UserDataRecord>() };
				foreach (KeyValuePair<string, string> pair in PlayFabServer.current.Data)
					if (request.Keys == null || request.Keys.Contains(pair.Key))
						result.Data[pair.Key] = new UserDataRecord { Value = pair.Value };
				return result;
			}, resultCallback, errorCallback);
		}

		public static void LinkAndroidDeviceID(LinkAndroidDeviceIDRequest request, Action<LinkAndroidDeviceIDResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				PlayFabServer.Link(a => a.DeviceIds, request.AndroidDeviceId, request.ForceLink);
				return new LinkAndroidDeviceIDResult();
			}, resultCallback, errorCallback);
		}

		public static void LinkGoogleAccount(LinkGoogleAccountRequest request, Action<LinkGoogleAccountResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				PlayFabServer.Link(a => a.GoogleIds, PlayFabServer.RedeemGoogleCode(request.ServerAuthCode), request.ForceLink);
				return new LinkGoogleAccountResult();
			}, resultCallback, errorCallback);
		}

		public static void GetTime(GetTimeRequest request, Action<GetTimeResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			// PlayFab answers with its server's UTC clock; here the time is this device's own
			// clock, so changing the device clock changes the answer.
			PlayFabServer.Answer(() => new GetTimeResult { Time = DateTime.UtcNow }, resultCallback, errorCallback);
		}

		public static void RegisterForIOSPushNotification(RegisterForIOSPushNotificationRequest request, Action<RegisterForIOSPushNotificationResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				PlayFabServer.Require(!string.IsNullOrEmpty(request.DeviceToken), "Invalid input parameters");
				PlayFabServer.current.PushToken = request.DeviceToken;
				return new RegisterForIOSPushNotificationResult();
			}, resultCallback, errorCallback);
		}

		/// <summary>Runs a cloud script: only ValidateTransactions is on the server.</summary>
		public static void ExecuteCloudScript(ExecuteCloudScriptRequest request, Action<ExecuteCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				PlayFabServer.Require(request.FunctionName == "ValidateTransactions", "Cloud script function not found: " + request.FunctionName);
				string orderId = JsonSerializer.SerializeToElement(request.FunctionParameter).GetProperty("transactionOrderID").GetString();
				return new ExecuteCloudScriptResult { FunctionResult = PlayFabServer.current.PaidOrders.Contains(orderId) };
			}, resultCallback, errorCallback);
		}

		public static void ValidateGooglePlayPurchase(ValidateGooglePlayPurchaseRequest request, Action<ValidateGooglePlayPurchaseResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				PlayFabServer.Require(Billing.IsPaid(request.ReceiptJson), "Invalid receipt");
				PlayFabServer.current.PaidOrders.Add(JsonDocument.Parse(request.ReceiptJson).RootElement.GetProperty("orderId").GetString());
				return new ValidateGooglePlayPurchaseResult();
			}, resultCallback, errorCallback);
		}

		public static void GetPlayerStatistics(GetPlayerStatisticsRequest request, Action<GetPlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				GetPlayerStatisticsResult result = new GetPlayerStatisticsResult { Statistics = new List<StatisticValue>() };
				foreach (KeyValuePair<string, int> pair in PlayFabServer.current.Statistics)
					if (request.StatisticNames == null || request.StatisticNames.Contains(pair.Key))
						result.Statistics.Add(new StatisticValue { StatisticName = pair.Key, Value = pair.Value });
				return result;
			}, resultCallback, errorCallback);
		}

		/// <summary>Sets each statistic to the value sent (PlayFab's default aggregation, "Last").</summary>
		public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			PlayFabServer.Answer(() =>
			{
				foreach (StatisticUpdate update in request.Statistics)
					PlayFabServer.current.Statistics[update.StatisticName] = update.Value;
				return new UpdatePlayerStatisticsResult();
			}, resultCallback, errorCallback);
		}
	}
}
