/*
 * Maps one player's DynamoDB record: a string hash key plus the IDFA and three JSON payloads
 * stored as plain strings, read and written whole by GGNeuronDynamo.
 */
using UnityEngine;

using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.DataModel;

namespace ElmeNex.Neuron
{
    [DynamoDBTable("neuron-dev")]
    public class GGNeuronPlayerData
    {
        /// <summary>
        /// The DynamoDB object persistence model needs this parameterless constructor to build
        /// instances when loading items.
        /// </summary>
        public GGNeuronPlayerData() { }

        /// <summary>
        /// The table's hash key, which GGNeuronDynamo fills with the Cognito identity id.
        /// </summary>
        [DynamoDBHashKey]
        public string id { get; set; }

        [DynamoDBProperty]
        public string idfa { get; set; }

        [DynamoDBProperty]
        public string serverJson { get; set; }

        [DynamoDBProperty]
        public string clientJson { get; set; }

        [DynamoDBProperty]
        public string analyticsIDsJson { get; set; }


    }
}
