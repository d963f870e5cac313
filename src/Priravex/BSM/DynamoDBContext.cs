using Amazon;
using Amazon.CognitoIdentity;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.DataModel;
using UnityEngine;

namespace Priravex.BSM {
  /// <summary>
  /// Holds the Cognito credentials, the DynamoDB client and the object context that DynamoDBManager
  /// works through. The endpoint is the region's, or the one the AWS_ENDPOINT_URL_DYNAMODB setting names.
  /// </summary>
  public class DynamoDBContext : MonoBehaviour {
    public string identityPoolId = "YOUR_AWS_IDENTITY_POOL_ID";
    public string region = "eu-west-1";

    public CognitoAWSCredentials Credentials { get; private set; }
    public AmazonDynamoDBClient Client { get; private set; }
    public UnityDynamoDBContext Context { get; private set; }

    public void Initialize() {
      UnityInitializer.AttachToGameObject(gameObject);
      RegionEndpoint regionEndpoint = RegionEndpoint.GetBySystemName(region);
      Credentials = new CognitoAWSCredentials(identityPoolId, regionEndpoint);
      Client = new AmazonDynamoDBClient(Credentials, regionEndpoint);
      Context = new UnityDynamoDBContext(Client);
    }
  }
}
