// Stand-in for Neuron's login service (GGNeuronCredentials posts {username, password} to <loginServiceUrl>login or
// signup): a signup registers the device id and answers its identity; a login answers the identity of a registered
// id and "No user found" for an unknown one. Registrations last while the program runs.
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;
using UnityEngine.Networking;

namespace LoginService
{
    public static class NeuronLoginService
    {
        static readonly HashSet<string> registered = new HashSet<string>();

        /// <summary>The answer to a request, for UnityWebRequest.servers.</summary>
        public static string Answer(UnityWebRequest request)
        {
            string user = (string)JObject.Parse(Encoding.UTF8.GetString(request.uploadHandler.data))["username"];
            if (request.url.EndsWith("signup")) registered.Add(user);
            else if (!registered.Contains(user)) return "No user found";
            return "{\"id\":\"" + user + "\",\"cognitoIdentity\":{\"IdentityId\":\"local:" + user + "\",\"Token\":\"t-" + user + "\"}}";
        }
    }
}
