// Stand-in for the AWS SDK's Cognito credentials (AWSSDK.CognitoIdentity is not served; sign-in): local credentials for the identity RefreshIdentity answers.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Amazon.Runtime;

namespace Amazon.CognitoIdentity
{
    public delegate void AmazonCognitoIdentityCallback<T>(AmazonCognitoIdentityResult<T> result);

    public class AmazonCognitoIdentityResult<T>
    {
        public T Response { get; internal set; }
        public Exception Exception { get; internal set; }
    }

    public class CognitoAWSCredentials : AWSCredentials
    {
        public class IdentityState
        {
            public string IdentityId { get; }
            public string LoginProvider { get; }
            public string LoginToken { get; }

            public IdentityState(string identityId, string loginProvider, string loginToken, bool fromCache)
            {
                IdentityId = identityId; LoginProvider = loginProvider; LoginToken = loginToken;
            }
            public IdentityState(string identityId, bool fromCache) : this(identityId, null, null, fromCache) { }
        }

        /// <summary>
        /// Logins are only stored and queried in this stub, while the SDK's class sends them to
        /// Cognito when it gets an identity.
        /// </summary>
        readonly Dictionary<string, string> logins = new Dictionary<string, string>();
        readonly RegionEndpoint region;
        string identityId;

        /// <summary>
        /// identityPoolId is ignored here; the SDK's class uses it to ask Cognito for identities.
        /// </summary>
        public CognitoAWSCredentials(string identityPoolId, RegionEndpoint region) { this.region = region; }

        /// <summary>Without a login service: a new unauthenticated identity of the pool.</summary>
        protected virtual IdentityState RefreshIdentity() => new IdentityState(region.SystemName + ":" + Guid.NewGuid(), false);

        public string GetIdentityId()
        {
            if (string.IsNullOrEmpty(identityId)) identityId = RefreshIdentity().IdentityId;
            if (string.IsNullOrEmpty(identityId)) throw new InvalidOperationException("Cognito sign-in refused: no identity");
            return identityId;
        }

        public override ImmutableCredentials GetCredentials()
        {
            GetIdentityId();
            // Fixed keys with no session token, where the SDK's class returns temporary
            // credentials from Cognito.
            return new ImmutableCredentials("local", "local", null);
        }

        public void GetIdentityIdAsync(AmazonCognitoIdentityCallback<string> callback) => Answer(GetIdentityId, callback);
        public void GetCredentialsAsync(AmazonCognitoIdentityCallback<ImmutableCredentials> callback) => Answer(GetCredentials, callback);

        // Off the main thread (a login service may wait on it), answered on it.
        static void Answer<T>(Func<T> call, AmazonCognitoIdentityCallback<T> callback)
        {
            var post = UnityMainThreadDispatcher.Poster();
            Task.Run(call).ContinueWith(t => post(() => callback(new AmazonCognitoIdentityResult<T>
            {
                Response = t.IsCompletedSuccessfully ? t.Result : default,
                Exception = t.Exception?.GetBaseException()
            })));
        }

        public void AddLogin(string providerName, string token) => logins[providerName] = token;
        public void RemoveLogin(string providerName) => logins.Remove(providerName);
        public bool ContainsProvider(string providerName) => logins.ContainsKey(providerName);

        public void Clear()
        {
            identityId = null;
            logins.Clear();
        }
    }
}
