// The device's network: the game's servers that stand-ins in stubs/ answer, by URL prefix (see README).
using LoginService;
using RemoteFiles;
using UnityEngine.Networking;

namespace Host
{
    public static class Network
    {
        public static void Register()
        {
            // The config host RemoteConfigManagerImpl names, and Neuron's config on S3 (GGNeuronConfig.GetConfigUrl).
            UnityWebRequest.servers["https://config.example/"] = RemoteFileServer.Get;
            UnityWebRequest.servers["https://s3-eu-west-1.amazonaws.com/cerebro-bsm/"] = RemoteFileServer.Get;
            // The login service Neuron's served config names.
            UnityWebRequest.servers["https://login-service.example/"] = NeuronLoginService.Answer;
        }
    }
}
