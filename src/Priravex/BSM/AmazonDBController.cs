using System.Collections.Generic;
using Amazon.DynamoDBv2.DocumentModel;
using UnityEngine;

namespace Priravex.BSM {
  /// <summary>
  /// Remote user store on the DynamoDB "Users" table, through the DynamoDBManager on the same object.
  /// </summary>
  public class AmazonDBController : IRemoteDBController {
    public const string LOGIN_PROVIDER = "graph.facebook.com";
    public const string STATUS_STARS_INDEX = "status-stars-index";

    protected DynamoDBManager _dynamoDBManager;

    protected override void initActions() {
      base.initActions();
      _dynamoDBManager = GetComponent<DynamoDBManager>();
      if (_dynamoDBManager == null) {
        _dynamoDBManager = gameObject.AddComponent<DynamoDBManager>();
      }
      _dynamoDBManager.Initialize();
    }

    /// <summary>
    /// A user with no record is reported as a success with null data.
    /// </summary>
    public override void FetchUserData(string userId) {
      _dynamoDBManager.LoadAsync<RemoteUserData>(userId,
        (userData) => NotifyUserDataFetchSuccess(userId, userData),
        () => NotifyUserDataFetchFailed(userId));
    }

    public override void SendUserData(RemoteUserData data) {
      _dynamoDBManager.SaveAsync(data, () => NotifyUserDataSendSuccess(data), () => NotifyUserDataSendFailed(data));
    }

    public override void AddLoginToken(string token) {
      _dynamoDBManager.AddLogin(LOGIN_PROVIDER, token);
    }

    public override void RemoveLoginToken() {
      _dynamoDBManager.RemoveLogin(LOGIN_PROVIDER);
    }

    public override void FetchUsers(List<string> filterIds) {
      _dynamoDBManager.GetBatch<RemoteUserData>(filterIds, NotifyUsersListFetchSuccess, NotifyUsersListFetchFailed);
    }

    /// <summary>
    /// The first users of the status-stars index with the default status, most stars first.
    /// </summary>
    public override void FetchAllUsers(int limit) {
      QueryOperationConfig queryConfig = new QueryOperationConfig() {
        IndexName = STATUS_STARS_INDEX,
        Filter = new QueryFilter("status", QueryOperator.Equal, RemoteUserData.DEFAULT_STATUS),
        BackwardSearch = true,
        Limit = limit
      };
      _dynamoDBManager.Query<RemoteUserData>(queryConfig, NotifyUsersFetchSuccess, NotifyUsersFetchFailed);
    }
  }
}
