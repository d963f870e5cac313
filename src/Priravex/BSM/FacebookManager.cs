/*
 * Wraps the Facebook Unity SDK for the game. It starts the SDK once when the object wakes and
 * tracks login state through the SDK's current access token. Login, logout, sharing, invites, app
 * requests and friend lists are offered as methods that report back through optional success and
 * error callbacks. Login keeps a cached FBUser, filled first with the user id and then with the
 * name fields from a Graph call. Static actions announce init, login and logout to other code,
 * while an instance action passes on the SDK's hide-Unity signal. Calls that need a session check
 * for one first and go straight to the error callback when there is none.
 */
using Facebook.Unity;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM
{
	public class FacebookManager : Singleton<FacebookManager>
	{
		protected const string APP_ID = "YOUR_FACEBOOK_APP_ID";

		/// <summary>
		/// Share uses this as the content link of every feed post; when it is empty the post
		/// carries no content link.
		/// </summary>
		protected const string URL_SHARE_LINK = "https://game.example";
		/// <summary>
		/// Passed to AppInvite as the app link. It must be a valid absolute URI, since
		/// InviteFriends builds a Uri from it with no check.
		/// </summary>
		protected const string URL_INVITE_FRIENDS = "https://fb.me/YOUR_FACEBOOK_APP_ID";
		/// <summary>
		/// InviteFriends attaches a preview image only when this holds a non-empty value.
		/// </summary>
		protected const string URL_PREVIEW_IMAGE = "";

		/// <summary>
		/// Raised only after the Graph name lookup that follows an interactive login. It is not
		/// raised when Login finds the user already logged in.
		/// </summary>
		public static Action OnUserLoggedIn;
		/// <summary>
		/// Raised by Logout right after the SDK logout call.
		/// </summary>
		public static Action OnUserLogout;

		/// <summary>
		/// An instance action, unlike the static ones. It receives the same flag that OnHideUnity
		/// uses to pause or resume the game.
		/// </summary>
		public Action<bool> OnHideUnityEvent;

		/// <summary>
		/// Raised once the SDK reports it is initialized, after the token age check. It is not
		/// raised when init fails.
		/// </summary>
		public static Action OnFbInit;

		/// <summary>
		/// The permission list sent on every Login call, as read or publish permissions depending
		/// on needPublishPermissions.
		/// </summary>
		public List<string> permissions = new List<string>() { "user_friends" };

		/// <summary>
		/// Static, so all code sees one value. InitCallback and RefreshAccessToken reset it to null
		/// when there is no session or no token.
		/// </summary>
		public static string externalId = null;

		public bool IsLoggedIn
		{
			// Checks initialization first, so this reads false until FB.Init has finished,
			// whatever the session state.
			get { return FB.IsInitialized && FB.IsLoggedIn; }
		}

		public string FacebookId
		{
			// Null when no access token exists, for example before login.
			get { return AccessToken.CurrentAccessToken == null ? null : AccessToken.CurrentAccessToken.UserId; }
		}

		public string FBAccessToken
		{
			get { return AccessToken.CurrentAccessToken == null ? null : AccessToken.CurrentAccessToken.TokenString; }
		}

		/// <summary>
		/// Login creates and fills this cached user; Logout leaves it as it is.
		/// </summary>
		protected FBUser _localUser = null;

		/// <summary>
		/// When true, Login uses LogInWithPublishPermissions instead of LogInWithReadPermissions.
		/// </summary>
		public bool needPublishPermissions;

		public FacebookManager()
		{

		}

		public FBUser LocalUser
		{
			get { return _localUser; }
		}

		protected override void Awake()
		{
			base.Awake();

			// Keeps the manager alive across scene loads, so the SDK callbacks registered below
			// still have a target.
			DontDestroyOnLoad(gameObject);
			// Init runs only on the first awake. A later instance finds the SDK ready and only
			// logs an app activation.
			if (!FB.IsInitialized)
			{
				// Initialize the Facebook SDK
				FB.Init(InitCallback, OnHideUnity);
			}
			else
			{
				// Already initialized, signal an app activation App Event
				FB.ActivateApp();
			}
		}

		void InitCallback()
		{

			if (FB.IsInitialized)
			{
				// Signal an app activation App Event
				FB.ActivateApp();

				// With a live session the stored token is checked for age; otherwise the external
				// id is dropped.
				if (!IsLoggedIn)
				{
					externalId = null;
					Debug.Log("[" + GetType().Name + "] User is not logger in. Starting FB Init.");
				}
				else
				{
					Singleton<FacebookManager>.instance.RefreshAccessToken();
				}

				if (OnFbInit != null)
					OnFbInit();
			}
			else
			{
				Debug.Log("Failed to Initialize the Facebook SDK");
			}
		}

		void OnHideUnity(bool isGameShown)
		{
			// The SDK passes false while its own UI covers the game, so the time scale drops to 0;
			// it returns to 1 when the game is shown again.
			Time.timeScale = isGameShown ? 1 : 0;
			if (OnHideUnityEvent != null)
				OnHideUnityEvent(isGameShown);
		}


		public void Logout()
		{
			FB.LogOut();
			if (OnUserLogout != null)
				OnUserLogout();
		}


		public void Share(string caption, string title, string description, string imageURL, Action successCallback = null, Action errorCallback = null)
		{
			string s = URL_SHARE_LINK;
			// The content link is left null when the share constant is empty.
			Uri contentURL = string.IsNullOrEmpty(s) ? null : new Uri(s);

			// imageURL must be a well-formed absolute URI, because the Uri constructor throws on
			// null or relative input before any share starts.
			Uri photoURL = new Uri(imageURL);

			FB.FeedShare(
			 string.Empty,
			 contentURL,
			 title,
			 caption,
			 description,
			 photoURL,
			 string.Empty,
			 (IShareResult result) =>
			 {
				 // A cancelled dialog and a non-empty error both count as failure; exactly one of
				 // the two callbacks runs per share.
				 if (result.Cancelled || (result != null && !string.IsNullOrEmpty(result.Error)))
				 {
					 if (errorCallback != null)
						 errorCallback();
					 return;
				 }
				 if (successCallback != null)
					 successCallback();
			 });
		}

		public void Login(Action onLoginSuccess = null, Action onLoginError = null)
		{

			// With a session already present the SDK is not asked again. The cached user is
			// created with the id as both id and name, no Graph lookup runs and OnUserLoggedIn is
			// not raised.
			if (FB.IsLoggedIn)
			{
				if (_localUser == null)
				{
					_localUser = new FBUser();
					_localUser.id = FacebookId;
					_localUser.name = FacebookId;
				}
				if (onLoginSuccess != null)
					onLoginSuccess();
				return;
			} 
			
			// Cancellation and errors are only logged here. Success or failure is decided by
			// FB.IsLoggedIn after the dialog closes.
			FacebookDelegate<ILoginResult> callback = delegate (ILoginResult result)
			{
				if (result.Cancelled)
				{
					Debug.Log("[FacebookManager] OnFBLoginComplete: User cancelled login");
				}

				if (result != null && !string.IsNullOrEmpty(result.Error))
				{
					Debug.Log(string.Format("[FacebookManager] OnFBLoginComplete: login error: {0}", result.Error));
				}

				if (FB.IsLoggedIn)
				{
					if (_localUser == null)
					{
						_localUser = new FBUser();
					}
					// The id stands in as the name until the Graph response below supplies one.
					_localUser.id = FacebookId;
					_localUser.name = FacebookId;

					FacebookDelegate<IGraphResult> loginCallback = delegate (IGraphResult getNameResult)
					{
						// Creates the user again if _localUser is null when the response arrives.
						if (_localUser == null)
						{
							_localUser = new FBUser();
							_localUser.id = FacebookId;
						}
						// Takes "name" and "first_name" when the response holds them; otherwise the
						// id stays as the name.
						object nameValue, firstNameValue;
						if (getNameResult != null && string.IsNullOrEmpty(getNameResult.Error) && getNameResult.ResultDictionary != null)
						{
							if (getNameResult.ResultDictionary.TryGetValue("name", out nameValue) && nameValue != null)
								_localUser.name = nameValue.ToString();
							if (getNameResult.ResultDictionary.TryGetValue("first_name", out firstNameValue) && firstNameValue != null)
								_localUser.firstName = firstNameValue.ToString();
						}

						// Both events fire even when the Graph call fails, so a failed lookup
						// still counts as a login, with the id kept as the name.
						if (OnUserLoggedIn != null)
							OnUserLoggedIn();
						if (onLoginSuccess != null)
							onLoginSuccess();
					};
					// Asks only for name and first_name of the current user, passing the token in
					// the path.
					FB.API("/me?access_token=" + FBAccessToken + "&fields=name,first_name", HttpMethod.GET, loginCallback);
				}
				else
				{
					if (onLoginError != null)
						onLoginError();
				}

			};

			if (needPublishPermissions)
			{
				FB.LogInWithPublishPermissions(permissions, callback);
			}
			else
			{
				FB.LogInWithReadPermissions(permissions, callback);
			}
		}

		public void RefreshAccessToken()
		{
			if (AccessToken.CurrentAccessToken != null)
			{// We check if the last refresh of the token happend more than 1 day ago.
				// Days is the whole-day part of the difference, so a refresh runs only from two
				// full days on. After 36 hours Days is 1 and nothing happens; after 50 hours it is
				// 2 and a refresh starts.
				DateTime dateRefresh = AccessToken.CurrentAccessToken.LastRefresh.Value;
				int daysSinceLastRefresh = DateTime.Now.Subtract(dateRefresh).Days;
				if (daysSinceLastRefresh > 1)
				{
					// The refresh is asynchronous, so this method returns before any new token
					// arrives.
					FB.Mobile.RefreshCurrentAccessToken(
						delegate (IAccessTokenRefreshResult result)
						{
							Debug.Log("Facebook Token Refresh Success");
						}
						);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to get access token.");
				externalId = null;
			}
		}


		#region APP_INVITE

		public void InviteFriends(Action successCallback = null, Action errorCallback = null)
		{
			// Stays null unless the preview constant is non-empty.
			Uri imageURL = null;
			string appLinkURL = URL_INVITE_FRIENDS;
			string previewImageURL = URL_PREVIEW_IMAGE;
			if (!string.IsNullOrEmpty(previewImageURL))
			{
				imageURL = new Uri(previewImageURL);
			}

			FB.Mobile.AppInvite(
			   new Uri(appLinkURL),
			  imageURL,
			  delegate (IAppInviteResult response)
			  {
				  // A null response counts as failure, as does a non-empty error.
				  if (response != null && string.IsNullOrEmpty(response.Error))
				  {
					  if (successCallback != null)
						  successCallback();
				  }
				  else
				  {
					  if (errorCallback != null)
						  errorCallback();
				  }
			  }
		  );
		}


		public void SendAppRequests(List<string> friendsIds, string objectId, string title, string description, string data = "", Action successCallback = null, Action errorCallback = null)
		{
			// The title is passed both as the request message and as the dialog title.
			FB.AppRequest(
			title,
			OGActionType.SEND,
			objectId,
			friendsIds,
			data,
			title,
			delegate (IAppRequestResult response)
			{
				if (response != null && string.IsNullOrEmpty(response.Error))
				{
					if (successCallback != null)
						successCallback();
				}
				else
				{
					if (response != null)
					{
						// The error is logged only when a response exists; a null response goes
						// straight to the error callback.
						Debug.Log("[FacebookManager] SendAppRequests " + response.Error + " " + response.RawResult);
					}
					if (errorCallback != null)
						errorCallback();
				}
			}
		);
		}

		public void GetAppRequests(Action<List<FBRequest>> successCallback, Action errorCallback = null)
		{
			// The requested fields travel as form data with the GET request.
			Dictionary<string, string> formData = new Dictionary<string, string>() { { "fields", "id,action_type,object,from" } };

			// Checks FB.IsLoggedIn directly, while GetFriends goes through IsLoggedIn, which also
			// requires initialization.
			if (!FB.IsLoggedIn)
			{
				if (errorCallback != null)
					errorCallback();
				return;
			}

			FB.API("/me/apprequests", HttpMethod.GET, delegate (IGraphResult response)
				{
					bool isDone = false;

					List<FBRequest> resultList = new List<FBRequest>();
					if (response != null && string.IsNullOrEmpty(response.Error))
					{
						// Success needs a data entry that is a list. An empty list still succeeds
						// and yields no requests; any other shape ends in errorCallback.
						if (response.ResultDictionary != null && response.ResultDictionary.ContainsKey("data"))
						{
							var dataDict = response.ResultDictionary["data"] as List<object>;

							if (dataDict != null)
							{
								FBRequest data;
								Dictionary<string, object> from;
								Dictionary<string, object> actObj;
								foreach (Dictionary<string, object> dict in dataDict)
								{
									// Entries that lack from or object are skipped, not reported.
									if (dict.ContainsKey("from") && dict.ContainsKey("object"))
									{
										actObj = dict["object"] as Dictionary<string, object>;
										from = dict["from"] as Dictionary<string, object>;
										// The sender's name fills both firstName and name, because
										// only id and name of from are read. Adding string.Empty
										// turns a null value into an empty string.
										data = new FBRequest()
										{
											id = string.Empty + dict["id"],
											actionType = string.Empty + dict["action_type"],
											objectType = string.Empty + actObj["type"],
											user = new FBUser()
											{
												firstName = string.Empty + from["name"],
												name = string.Empty + from["name"],
												id = string.Empty + from["id"],
											}
										};
										resultList.Add(data);
									}
								}
								isDone = true;
							}
						}
					}
					if (isDone)
					{
						// successCallback is invoked without a null check, so callers must pass
						// one.
						successCallback(resultList);
					}
					else
					{
						if (errorCallback != null)
							errorCallback();
					}
				}, formData);
		}

		public void ConsumeAppRequests(List<string> requestIds, Action successCallback, Action errorCallback)
		{
			// Sends one DELETE per id, each with its own callbacks. For three ids where two
			// deletes succeed, successCallback runs twice and errorCallback once, in response
			// order; an empty list runs neither.
			foreach (string requestId in requestIds)
			{
				FB.API(requestId,
				HttpMethod.DELETE,
				delegate (IGraphResult response)
				{
					if (response != null && string.IsNullOrEmpty(response.Error))
					{
						if (successCallback != null)
							successCallback();
					}
					else
					{
						if (errorCallback != null)
							errorCallback();
					}
				});
			}
		}

		public string GetPictureURL(string fbId, int width, int height)
		{
			// Built by plain concatenation with the current token, and fbId is inserted unescaped.
			// Width 50 and height 50 ask for a 50 by 50 square picture.
			string s = "https://graph.facebook.com/" + fbId + "/picture?type=square&width=" + width + "&height=" + height + "&access_token=" + FBAccessToken;
			return s;
		}


		#endregion



		public void GetFriends(Action<List<FBUser>> getFriendsCallback, Action errorCallback = null)
		{
			Dictionary<string, string> formData =
			new Dictionary<string, string>() { { "fields", "id,name,first_name,picture" } };

			// Requires an initialized SDK and a session; without them only errorCallback runs.
			if (!IsLoggedIn)
			{
				if (errorCallback != null)
					errorCallback();
				return;
			}

			FB.API("/me/friends", HttpMethod.GET, delegate (IGraphResult response)
			{
				List<FBUser> friends = new List<FBUser>();
				bool isDone = false;
				if (response != null && string.IsNullOrEmpty(response.Error))
				{
					if (response.ResultDictionary != null && response.ResultDictionary.ContainsKey("data"))
					{
						friends = new List<FBUser>();

						var dataDict = response.ResultDictionary["data"] as List<object>;

						if (dataDict != null)
						{
							// Only id, name and first_name from each friend entry are copied into
							// FBUser.
							foreach (Dictionary<string, object> dict in dataDict)
							{
								friends.Add(new FBUser()
								{
									id = string.Empty + dict["id"],
									name = string.Empty + dict["name"],
									firstName = string.Empty + dict["first_name"],
								});
							}

							isDone = true;
						}
					}
				}

				if (isDone)
				{
					getFriendsCallback(friends);
				}
				else
				{
					if (errorCallback != null)
						errorCallback();
				}
			}, formData);
		}


	}
}
