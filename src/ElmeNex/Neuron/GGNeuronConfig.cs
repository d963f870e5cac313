/*
 * A designer-created asset holding the environment, the editor switches, a game acronym and an S3
 * region. GGNeuron reads it first: it decides whether startup runs in the editor and whether a
 * local config asset replaces the download. It also builds the S3 URL of the remote config JSON
 * for either the stored environment or an override.
 */
using UnityEngine;

namespace ElmeNex.Neuron
{
    [CreateAssetMenu(fileName = "NeuronConfig", menuName = "ElmeNex/NeuronConfig", order = 1)]
    public class GGNeuronConfig : ScriptableObject
    {
        //private header fields
        [SerializeField]
        private GGNeuronEnvironment _neuronEnvironment;

        [SerializeField]
        private bool _enabledOnUnityEditor;

        [SerializeField]
        private bool _useLocalConfigData;

        [SerializeField]
        private string _gameAcronym = "game_acronym";

        [SerializeField]
        private AWSRegionEnum _s3Region = AWSRegionEnum.EUWest1;

        public GGNeuronEnvironment  NeuronEnvironmet
        {
            get { return _neuronEnvironment; }
            private set { }
        }

        /// <summary>
        /// Builds the URL from the region code, the game acronym, the stored environment's enum
        /// name and GGNeuron.shortPluginVersion, ending in config.json. Changing the acronym,
        /// region or environment therefore points to a different object.
        /// </summary>
        public string GetConfigUrl()
        {
            string url = "https://s3-" + getRegionUrlFormated(_s3Region) + ".amazonaws.com/cerebro-" +
                _gameAcronym + "/neuron-" + _neuronEnvironment.ToString() + "/" + GGNeuron.shortPluginVersion + "/config.json";

            return url;
        }

        /// <summary>
        /// Same layout as GetConfigUrl() but with the given environment; GGNeuron calls it when
        /// Initialize received an override other than none.
        /// </summary>
        public string GetConfigUrl(GGNeuronEnvironment overrideEnv)
        {
            string url = "https://s3-" + getRegionUrlFormated(_s3Region) + ".amazonaws.com/cerebro-" +
                _gameAcronym + "/neuron-" + overrideEnv.ToString() + "/" + GGNeuron.shortPluginVersion + "/config.json";

            return url;
        }

        public bool UseLocalConfigData
        {
            get { return _useLocalConfigData; }
        }

        public bool EnabledOnUnityEditor
        {
            get { return _enabledOnUnityEditor; }
        }

        /// <summary>
        /// Maps each enum value to its region code for the S3 host name. Any value not listed falls
        /// back to "us-east-1".
        /// </summary>
        public string getRegionUrlFormated(AWSRegionEnum region)
        {
            switch (region)
            {
                case AWSRegionEnum.APNortheast1:
                    return "ap-northeast-1";
                case AWSRegionEnum.APNortheast2:
                    return "ap-northeast-2";
                case AWSRegionEnum.APSouth1:
                    return "ap-south-1";
                case AWSRegionEnum.APSoutheast1:
                    return "ap-southeast-1";
                case AWSRegionEnum.APSoutheast2:
                    return "ap-southeast-2";
                case AWSRegionEnum.CACentral1:
                    return "ca-central-1";
                case AWSRegionEnum.CNNorth1:
                    return "cn-north-1";
                case AWSRegionEnum.CNNorthWest1:
                    return "cn-northwest-1";
                case AWSRegionEnum.EUCentral1:
                    return "eu-central-1";
                case AWSRegionEnum.EUWest1:
                    return "eu-west-1";
                case AWSRegionEnum.EUWest2:
                    return "eu-west-2";
                case AWSRegionEnum.EUWest3:
                    return "eu-west-3";
                case AWSRegionEnum.SAEast1:
                    return "sa-east-1";
                case AWSRegionEnum.USEast1:
                    return "us-east-1";
                case AWSRegionEnum.USEast2:
                    return "us-east-2";
                case AWSRegionEnum.USGovCloudWest1:
                    return "us-gov-west-1";
                case AWSRegionEnum.USWest1:
                    return "us-west-1";
                case AWSRegionEnum.USWest2:
                    return "us-west-2";
                default:
                    return "us-east-1";
            }
        }
    }
}
