/*
 * Defines the record stored in the DynamoDB "Users" table, keyed by id. Its global secondary index
 * status-stars-index groups users by status and orders them by stars. The file also defines a
 * plain pair of userId and userData. The player's save is kept in userData as a JSON string and is
 * exposed as a PlayerData object through SavedGame.
 */
using System;
using Amazon.DynamoDBv2.DataModel;
using Newtonsoft.Json;
using UnityEngine;

namespace Priravex.BSM {
  [Serializable]
  [DynamoDBTable("Users")]
  public class RemoteUserData {
      public const string DEFAULT_STATUS = "OK";

      [DynamoDBHashKey]
      public string id;

      [DynamoDBProperty]
      public long updateTimestamp;

      [DynamoDBProperty]
      public string userData;

      [DynamoDBProperty, DynamoDBGlobalSecondaryIndexRangeKey("status-stars-index")]
      public int stars;

      [DynamoDBProperty]
      public int maxLevelIndex;

      [DynamoDBProperty, DynamoDBGlobalSecondaryIndexHashKey("status-stars-index")]
      public string status;

      protected PlayerData _userData;

      public RemoteUserData() {
          id = string.Empty;
          userData = string.Empty;
          updateTimestamp = 0;
          stars = 0;
          maxLevelIndex = 0;
          status = DEFAULT_STATUS;
      }

      /// <summary>
      /// Not stored in the table. The getter parses userData once and caches the result, and the
      /// setter writes fresh JSON and drops the cache so the next read parses again.
      /// </summary>
      [DynamoDBIgnore]
      public PlayerData SavedGame {
          get {

              if (_userData == null) {
                _userData = JsonConvert.DeserializeObject<PlayerData>(userData);
              }

              return _userData;
          }
          set {
              userData = JsonConvert.SerializeObject(value);
              _userData = null;
          }
      }
  }

  [Serializable]
  public class SaveGameData {
    public string userId;
    public string userData;

    public SaveGameData() {
      userId = string.Empty;
      userData = string.Empty;
    }
  }
}
