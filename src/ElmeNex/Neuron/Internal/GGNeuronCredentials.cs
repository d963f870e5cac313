/*
 * A Cognito credentials provider whose identity comes from a separate login service instead of the
 * base class's own identity fetch. When the base class asks for an identity, RefreshIdentity posts
 * the login alias to the service's login endpoint. If the reply says no user was found, it posts
 * again to the signup endpoint with the same callback. The IdentityId and Token in the reply's
 * cognitoIdentity map become the identity, and the token is added as a login under the Cognito
 * provider name. The HTTP work runs as a coroutine on the main thread while the calling thread
 * waits on an event.
 */
using Amazon.CognitoIdentity;
using Amazon.Runtime;
using ElmeNex.LitJson;
using ElmeNex.Utils;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;

namespace ElmeNex.Neuron.Internal
{
    public class GGNeuronCredentials : CognitoAWSCredentials
    {        
        #region nested classes
        public class PostRequestData
        {
            public string username;
            public string password;
        }

        /// <summary>
        /// Shape of the service's JSON reply, parsed with LitJson's JsonMapper; only
        /// cognitoIdentity is read here.
        /// </summary>
        public class PostResponseData
        {
            public string id;
            public Dictionary<string, string> local;
            public Dictionary<string, string> cognitoIdentity;
        }

        /// <summary>
        /// The enum names are appended to the login service URL as the path, so renaming a member
        /// changes the endpoint.
        /// </summary>
        private enum PostType
        {
            login,
            signup
        }
        #endregion nested classes

        public static readonly string KEY_IDENTITY_ID = "IdentityId";
        public static readonly string KEY_TOKEN = "Token";        

        private const string PROVIDER_NAME = "cognito-identity.amazonaws.com";
        /// <summary>
        /// Matched as a plain substring of the reply body.
        /// </summary>
        private const string userNotRegisteredResponsePattern = "No user found";
        private PostResponseData _postLoginResponse;
        private string _username = string.Empty;
        private string _loginServiceUrl = string.Empty;

        /// <summary>
        /// GGNeuron passes the idfa as loginAlias. The pool id and region go to the base class, and
        /// only the base URL is kept from the config.
        /// </summary>
        public GGNeuronCredentials(string loginAlias, GGNeuronConfigData awsData) :
            base(awsData.AWSIdentityPoolId, awsData.CognitoIdentityRegion)
        {
            _username = loginAlias;
            _loginServiceUrl = awsData.LoginServiceUrl;
        }

        public PostResponseData PostLoginResponse
        {
            get { return _postLoginResponse; }
            private set { _postLoginResponse = value; }
        }
        /// <summary>
        /// The thread that calls this waits on waitLock until the main-thread coroutine answers.
        /// Calling it on the main thread would therefore block the coroutine it waits for.
        /// </summary>
        protected override IdentityState RefreshIdentity()
        {
            IdentityState state = null;
            ManualResetEvent waitLock = new ManualResetEvent(false);

            // The callback may run after a signup retry, since the signup request receives this
            // same callback.
            GGMainThreadDispatcher.ExecuteCoroutineOnMainThread(PostLoginProviderRequest(PostType.login, (responsedata) =>
            {
                if (responsedata != null && responsedata.cognitoIdentity != null 
                    && responsedata.cognitoIdentity.ContainsKey(KEY_IDENTITY_ID) && responsedata.cognitoIdentity.ContainsKey(KEY_TOKEN))
                {
                    _postLoginResponse = responsedata;
                    state = new IdentityState(
                        _postLoginResponse.cognitoIdentity[KEY_IDENTITY_ID],
                        PROVIDER_NAME,
                        _postLoginResponse.cognitoIdentity[KEY_TOKEN].ToString(), 
                        false);
                }
                // Set runs whether or not the reply was usable, so WaitOne returns in both cases.
                waitLock.Set();
            }));

            waitLock.WaitOne();            

            if (state != null)
            {
                AddLogin(state.LoginProvider, state.LoginToken);
            }
            else
            {
                // Failure gives an identity with an empty id and no login added.
                state = new IdentityState(string.Empty, false);
            }
            return state;
        }
        /// <summary>
        /// The reply body alone picks the path; the request's error state is not checked. A login
        /// reply containing "No user found" starts a signup request. A body without that text is
        /// parsed and passed on. An empty body, or a signup reply that still contains the text,
        /// passes null.
        /// </summary>
        private IEnumerator PostLoginProviderRequest(PostType postType, System.Action<PostResponseData> callback)
        {
            string url = _loginServiceUrl + postType.ToString();
            string paramJson = JsonUtility.ToJson(new PostRequestData() { username = _username, password = _username});
            UnityWebRequest req = CreateUnityWebRequest(url, paramJson);

            yield return req.SendWebRequest();

            string downloadHandlerText = req.downloadHandler.text;

            if (!string.IsNullOrEmpty(downloadHandlerText) 
                && postType == PostType.login 
                && downloadHandlerText.Contains(userNotRegisteredResponsePattern))
            {
                GGMainThreadDispatcher.ExecuteCoroutineOnMainThread(PostLoginProviderRequest(PostType.signup, callback));
            }
            else if (!string.IsNullOrEmpty(downloadHandlerText) 
                && !downloadHandlerText.Contains(userNotRegisteredResponsePattern))
            {
                 PostResponseData result = JsonMapper.ToObject<PostResponseData>(req.downloadHandler.text);

                    
                if (callback != null)
                {
                    callback(result);
                }
            }
            else
            {
                if (callback != null)
                {
                    callback(null);
                }
            }
            
        }

        /// <summary>
        /// Sends the JSON as a raw UTF-8 POST body and buffers the reply so downloadHandler.text
        /// can be read after the request finishes.
        /// </summary>
        private UnityWebRequest CreateUnityWebRequest(string url, string param)
        {
            UnityWebRequest request = new UnityWebRequest(url, "POST");
            byte[] bodyRaw = Encoding.UTF8.GetBytes(param);
            request.uploadHandler = new UploadHandlerRaw(bodyRaw);
            request.uploadHandler.contentType = "application/json";
            request.downloadHandler = new DownloadHandlerBuffer();

            request.SetRequestHeader("Content-Type", "application/json");
            return request;
        }
    }
}
