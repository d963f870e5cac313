/*
 * Holds the settings GGNeuron uses after startup step 1: on/off and debug switches, the identity
 * pool and region, the login service base URL, cache expiry and DynamoDB table name. An instance
 * is either the local asset assigned in the editor, or a new instance that GGNeuron fills from
 * downloaded JSON with JsonUtility.FromJsonOverwrite. Because of that fill, the private field
 * names are also the JSON keys, and a key missing from the download keeps the default written
 * here. Every value is exposed through a read-only property.
 */
using UnityEngine;

namespace ElmeNex.Neuron
{
    [CreateAssetMenu(fileName = "NeuronConfigData", menuName = "ElmeNex/NeuronConfigData", order = 1)]
    public class GGNeuronConfigData : ScriptableObject
    {
        //private header fields
        [SerializeField]
        //if is true Debug.Log & Debug.LogError works
        private bool _logsEnabled;

        /// <summary>
        /// Defaults to true, so a downloaded config without this key leaves the service on; false
        /// makes GGNeuron end startup after step 1.
        /// </summary>
        [SerializeField]
        private bool _neuronEnabled = true;

        /// <summary>
        /// Passed to the CognitoAWSCredentials base constructor by GGNeuronCredentials.
        /// </summary>
        [SerializeField]
        private string _AWSIdentityPoolId = "YOUR_AWS_IDENTITY_POOL_ID";

        [SerializeField]
        private AWSRegionEnum _region = AWSRegionEnum.EUWest1;

        /// <summary>
        /// Base URL; GGNeuronCredentials appends "login" or "signup" directly, so it needs its
        /// trailing separator.
        /// </summary>
        [SerializeField]
        private string _loginServiceUrl = "https://login-service.example/dev/players/";

        /// <summary>
        /// A minute count exposed through CacheExpiredTimeInMinutes; GGNeuron hands this whole
        /// asset to GGNeuronDynamo.
        /// </summary>
        [SerializeField]
        private int _cacheExpiredTimeInMinutes = 30;

        /// <summary>
        /// Table name exposed through DDBTableName, part of the same asset GGNeuron hands to
        /// GGNeuronDynamo.
        /// </summary>
        [SerializeField]
        private string _ddbTableName = "neuron-dev";

        //end private fields
        //public fields
        public bool NeuronEnabled
        {
            get { return _neuronEnabled; }
        }

        public string AWSIdentityPoolId
        {
            get { return _AWSIdentityPoolId; }
        }

        /// <summary>
        /// Converts the serialized enum into the SDK's RegionEndpoint for the Cognito client;
        /// values not listed fall back to USEast1.
        /// </summary>
        public Amazon.RegionEndpoint CognitoIdentityRegion
        {
            get
            {
                switch(_region)
                {
                    case AWSRegionEnum.APNortheast1:
                        return Amazon.RegionEndpoint.APNortheast1;
                    case AWSRegionEnum.APNortheast2:
                        return Amazon.RegionEndpoint.APNortheast2;
                    case AWSRegionEnum.APSouth1:
                        return Amazon.RegionEndpoint.APSouth1;
                    case AWSRegionEnum.APSoutheast1:
                        return Amazon.RegionEndpoint.APSoutheast1;
                    case AWSRegionEnum.APSoutheast2:
                        return Amazon.RegionEndpoint.APSoutheast2;
                    case AWSRegionEnum.CACentral1:
                        return Amazon.RegionEndpoint.CACentral1;
                    case AWSRegionEnum.CNNorth1:
                        return Amazon.RegionEndpoint.CNNorth1;
                    case AWSRegionEnum.CNNorthWest1:
                        return Amazon.RegionEndpoint.CNNorthWest1;
                    case AWSRegionEnum.EUCentral1:
                        return Amazon.RegionEndpoint.EUCentral1;
                    case AWSRegionEnum.EUWest1:
                        return Amazon.RegionEndpoint.EUWest1;
                    case AWSRegionEnum.EUWest2:
                        return Amazon.RegionEndpoint.EUWest2;
                    case AWSRegionEnum.EUWest3:
                        return Amazon.RegionEndpoint.EUWest3;
                    case AWSRegionEnum.SAEast1:
                        return Amazon.RegionEndpoint.SAEast1;
                    case AWSRegionEnum.USEast1:
                        return Amazon.RegionEndpoint.USEast1;
                    case AWSRegionEnum.USEast2:
                        return Amazon.RegionEndpoint.USEast2;
                    case AWSRegionEnum.USGovCloudWest1:
                        return Amazon.RegionEndpoint.USGovCloudWest1;
                    case AWSRegionEnum.USWest1:
                        return Amazon.RegionEndpoint.USWest1;
                    case AWSRegionEnum.USWest2:
                        return Amazon.RegionEndpoint.USWest2;
                    default:
                        return Amazon.RegionEndpoint.USEast1;
                }
            }
        }

        public string LoginServiceUrl
        {
            get { return _loginServiceUrl; }
        }

        /// <summary>
        /// Read by GGNeuron.IsDebugEnable, which gates whether GGNeuronDebug prints straight to the
        /// Unity console.
        /// </summary>
        public bool DebugEnabled
        {
            get { return _logsEnabled; }
        }

        public int CacheExpiredTimeInMinutes
        {
            get { return _cacheExpiredTimeInMinutes; }
        }

        public string DDBTableName
        {
            get { return _ddbTableName; }
        }

    }
}
