// Stand-in for the Facebook Unity SDK (sign-in, Graph API, requests, sharing): no Facebook here, so the player is never logged in
// and a login ends cancelled; only a test's own call, setting AccessToken.CurrentAccessToken (a kept session), logs a player in.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod { GET, DELETE }
	public enum OGActionType { SEND }

	public interface IResult
	{
		string Error { get; }
		IDictionary<string, object> ResultDictionary { get; }
		string RawResult { get; }
		bool Cancelled { get; }
	}
	public interface ILoginResult : IResult { }
	public interface IGraphResult : IResult { Texture2D Texture { get; } }
	public interface IShareResult : IResult { }
	public interface IAppRequestResult : IResult { }
	public interface IAppInviteResult : IResult { }
	public interface IAccessTokenRefreshResult : IResult { }

	class Result : ILoginResult, IGraphResult, IShareResult, IAppRequestResult, IAppInviteResult, IAccessTokenRefreshResult
	{
		public string Error { get; set; }
		public IDictionary<string, object> ResultDictionary { get; set; }
		public string RawResult { get; set; }
		public bool Cancelled { get; set; }
		public Texture2D Texture { get { return null; } }
		public static readonly Result Unavailable = new Result { Error = "Facebook is not available", RawResult = "" };
	}

	public class AccessToken
	{
		public static AccessToken CurrentAccessToken { get; set; }
		public string UserId { get; }
		public string TokenString { get; }
		public DateTime? LastRefresh { get; }

		public AccessToken(string tokenString, string userId)
		{
			TokenString = tokenString;
			UserId = userId;
			LastRefresh = DateTime.Now;
		}
	}

	public static class FB
	{
		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null)
		{
			// The SDK initializes asynchronously; here IsInitialized turns true at once and
			// onInitComplete runs before Init returns, while onHideUnity is never called.
			IsInitialized = true;
			onInitComplete?.Invoke();
		}

		/// <summary>
		/// Empty here; the SDK logs an app activation event.
		/// </summary>
		public static void ActivateApp() { }
		public static void LogOut() { AccessToken.CurrentAccessToken = null; }

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			callback?.Invoke(new Result { Cancelled = true, RawResult = "" });
		}

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			LogInWithReadPermissions(permissions, callback);
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			// No Graph request is sent, unlike the SDK: every callback gets the same shared error
			// result, whose Texture is null.
			callback?.Invoke(Result.Unavailable);
		}

		public static void AppRequest(string message, OGActionType actionType, string objectId, IEnumerable<string> to, string data, string title, FacebookDelegate<IAppRequestResult> callback)
		{
			callback?.Invoke(Result.Unavailable);
		}

		public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription, Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback)
		{
			callback?.Invoke(Result.Unavailable);
		}

		public static class Mobile
		{
			public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback)
			{
				callback?.Invoke(Result.Unavailable);
			}

			public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IAppInviteResult> callback)
			{
				callback?.Invoke(Result.Unavailable);
			}
		}
	}
}
