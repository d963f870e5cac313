/*
 * Turns the operations of the DynamoDBContext component on the same GameObject into
 * fire-and-forget calls that report through optional success and error callbacks. Every request
 * first claims a single flag guarded by transactionLock, then makes the SDK's asynchronous call,
 * then clears the flag at the start of its completion callback, so requests started through this
 * class go out one at a time. Most operations wait for the flag in a coroutine that Unity
 * re-checks each frame, while GetBatch waits on a thread-pool thread and sleeps between attempts.
 * Failures go to LogError and then to the error callback if one was given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Amazon;
using Amazon.CognitoIdentity;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.DataModel;
using Amazon.DynamoDBv2.DocumentModel;
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using UnityEngine;

namespace Priravex.BSM {
  /// <summary>
  /// Unity adds the required component alongside this one, and Awake then fetches it; every
  /// operation below goes through it.
  /// </summary>
  [RequireComponent(typeof(DynamoDBContext))]
  public class DynamoDBManager : MonoBehaviour {
    DynamoDBContext dynamoDBContext;

    /// <summary>
    /// True from the moment a request claims the flag until its completion callback runs. It is
    /// only read or written inside transactionLock, since the GetBatchThread worker touches it off
    /// the main thread.
    /// </summary>
    bool hasActiveTransaction;

    readonly object transactionLock = new object();

    void Awake() {
      dynamoDBContext = GetComponent<DynamoDBContext>();
      hasActiveTransaction = false;
    }

    public void Initialize() {
      dynamoDBContext.Initialize();
    }

    public bool ContainsProvider(string provider) {
      return dynamoDBContext.Credentials.ContainsProvider(provider);
    }

    /// <summary>
    /// The credentials are cleared first, and any login still held for this provider is removed
    /// before the new token is added.
    /// </summary>
    public void AddLogin(string provider, string accessToken) {
      dynamoDBContext.Credentials.Clear();
      if (dynamoDBContext.Credentials.ContainsProvider(provider)) {
        dynamoDBContext.Credentials.RemoveLogin(provider);
      }
      dynamoDBContext.Credentials.AddLogin(provider, accessToken);
    }

    public void RemoveLogin(string provider) {
      dynamoDBContext.Credentials.RemoveLogin(provider);
    }

    /****** Delete ******/
    public void Delete<T>(T value, Action successCallback = null, Action errorCallback = null) {
      // Unlike SaveAsync, this does not check value for null; it goes straight to DeleteCoroutine.
      StartCoroutine(DeleteCoroutine(value, successCallback, errorCallback));
    }

    /****** SaveAsync ******/
    public void SaveAsync<T>(T value, Action successCallback = null, Action errorCallback = null) {
      // A null value is logged and dropped, so no request starts and neither callback runs.
      if(value == null) {
        Debug.LogError("DynamoDBManager -> SaveAsync null");
        return;
      }

      StartCoroutine(SaveAsyncCoroutine(value, successCallback, errorCallback));
    }

    /****** LoadAsync ******/
    public void LoadAsync<T>(string id, Action<T> successCallback, Action errorCallback = null) {
      StartCoroutine(LoadAsyncCoroutine(id, successCallback, errorCallback));
    }

    /****** GetBatch ******/
    public void GetBatch<T>(List<string> ids, Action<List<T>> successCallback, Action errorCallback = null) {
      // An empty id list never touches the flag or the network: success runs at once, on the
      // caller's thread, with a new empty list. ids itself must not be null, because Count is read
      // first.
      if (ids.Count > 0) {
        GetBatchThread(ids, successCallback, errorCallback);
      }
      else {
        successCallback(new List<T>());
      }
    }

    /// <summary>
    /// Builds one batch request holding every id, then waits for the flag on a thread-pool thread
    /// instead of in a coroutine. On success the callback receives the batch's Results list.
    /// </summary>
    private void GetBatchThread<T>(List<string> ids, Action<List<T>> successCallback, Action errorCallback = null) {
      // Running on the pool keeps the blocking Sleep loop below off Unity's main thread.
      ThreadPool.QueueUserWorkItem(state => {
        BatchGet<T> batchGetRequest = dynamoDBContext.Context.CreateBatchGet<T>();

        for (int i = 0, n = ids.Count; i < n; i++) {
            batchGetRequest.AddKey(ids[i]);
        }

        // Polls every 20 ms. TryStartTransaction checks and sets the flag together under the lock,
        // so the loop exits only once this request owns the flag.
        while (!TryStartTransaction()) {
          Thread.Sleep(20);
        }
        StartTransaction();

        batchGetRequest.ExecuteAsync((AmazonDynamoDBResult result) => {
          // The flag is released before results are handed on, so the next waiting request can
          // still start even if a callback throws.
          FinishTransaction();
          if (result.Exception == null) {
            successCallback(batchGetRequest.Results);
          }
          else {
            LogError(result.Exception);
            if (errorCallback != null) {
              errorCallback();
            }
          }
        });
      });
    }

    public void Query<T>(QueryOperationConfig queryConfig, Action<List<T>> successCallback, Action errorCallback = null) {
      StartCoroutine(QueryCoroutine(queryConfig, successCallback, errorCallback));
    }

    public void Scan<T>(ScanOperationConfig scanOperationCfg, DynamoDBOperationConfig opConfig, Action<List<T>> successCallback, Action errorCallback = null) {
      StartCoroutine(ScanCoroutine(scanOperationCfg, opConfig, successCallback, errorCallback));
    }

    public void UpdateItem(UpdateItemRequest updateItemRequest, Action successCallback = null, Action errorCallback = null) {
       StartCoroutine(UpdateItemCoroutine(updateItemRequest, successCallback, errorCallback));
    }

    IEnumerator LoadAsyncCoroutine<T>(string id, Action<T> successCallback, Action errorCallback = null) {
      // WaitUntil re-evaluates the lambda once per frame. Because the check and the set happen
      // together under the lock, two coroutines waiting at once cannot both pass.
      yield return new WaitUntil(() => TryStartTransaction());
      StartTransaction();
      dynamoDBContext.Context.LoadAsync<T>(id, (AmazonDynamoDBResult<T> result) => {
        FinishTransaction();
        if (result.Exception == null) {
          successCallback(result.Result);
        }
        else {
          LogError(result.Exception);
          if (errorCallback != null) {
            errorCallback();
          }
        }
      });
    }

    /// <summary>
    /// Follows the same flow as GetBatchThread, but takes a prepared BatchGet and waits frame by
    /// frame in a coroutine on the main thread.
    /// </summary>
    IEnumerator GetBatchCoroutine<T>(BatchGet<T> batchGetRequest, Action<List<T>> successCallback, Action errorCallback = null) {
      yield return new WaitUntil(() => TryStartTransaction());
      StartTransaction();
      batchGetRequest.ExecuteAsync((result) => {
        FinishTransaction();
        if (result.Exception == null) {
          successCallback(batchGetRequest.Results);
        }
        else {
          LogError(result.Exception);
          if (errorCallback != null) {
            errorCallback();
          }
        }
      });
    }

    IEnumerator SaveAsyncCoroutine<T>(T value, Action successCallback = null, Action errorCallback = null) {
      yield return new WaitUntil(() => TryStartTransaction());
      StartTransaction();
      // Both callbacks are optional here. LoadAsync, Query and Scan call successCallback without a
      // null check.
      dynamoDBContext.Context.SaveAsync(value, (AmazonDynamoDBResult result) => {
        FinishTransaction();
        if (result.Exception == null) {
          if (successCallback != null) {
            successCallback();
          }
        }
        else {
          LogError(result.Exception);
          if (errorCallback != null) {
            errorCallback();
          }
        }
      });
    }

    /// <summary>
    /// Runs in two stages. FromQueryAsync returns an AsyncSearch, then GetNextSetAsync fetches one
    /// set of results, and only that set reaches successCallback. The flag covers only the first
    /// stage, because it is released before GetNextSetAsync starts.
    /// </summary>
    IEnumerator QueryCoroutine<T>(QueryOperationConfig queryConfig, Action<List<T>> successCallback, Action errorCallback = null) {
      yield return new WaitUntil(() => TryStartTransaction());
      StartTransaction();
      dynamoDBContext.Context.FromQueryAsync<T>(queryConfig, (AmazonDynamoDBResult<AsyncSearch<T>> result) => {
        FinishTransaction();
        if (result.Exception == null) {
          AsyncSearch<T> searchObj = result.Result;
          searchObj.GetNextSetAsync((setResult) => {
            if (setResult.Exception == null) {
              successCallback(setResult.Result);
            }
            else {
              LogError(result.Exception);
              if (errorCallback != null) {
                errorCallback();
              }
            }
          });
        }
        else {
          LogError(result.Exception);
          if (errorCallback != null) {
            errorCallback();
          }
        }
      });
    }

    /// <summary>
    /// Uses QueryCoroutine's two stages with a scan built from both configs. Again only the first
    /// set of results is delivered, and the flag is free while that set is fetched.
    /// </summary>
    IEnumerator ScanCoroutine<T>(ScanOperationConfig scanOperationConfig, DynamoDBOperationConfig opConfig, Action<List<T>> successCallback, Action errorCallback = null) {
      yield return new WaitUntil(() => TryStartTransaction());
      StartTransaction();
      dynamoDBContext.Context.FromScanAsync<T>(scanOperationConfig, opConfig, (AmazonDynamoDBResult<AsyncSearch<T>> result) => {
        FinishTransaction();
        if (result.Exception == null) {
          AsyncSearch<T> searchObj = result.Result;
          searchObj.GetNextSetAsync((setResult) => {
            if (setResult.Exception == null) {
              successCallback(setResult.Result);
            }
            else {
              LogError(result.Exception);
              if (errorCallback != null) {
                errorCallback();
              }
            }
          });
        }
        else {
          LogError(result.Exception);
          if (errorCallback != null) {
            errorCallback();
          }
        }
      });
    }

    /// <summary>
    /// Goes through the low-level Client with a prebuilt UpdateItemRequest instead of the
    /// object-mapping Context used elsewhere, so the caller supplies the key and the changes.
    /// </summary>
    private IEnumerator UpdateItemCoroutine(UpdateItemRequest updateItemRequest, Action successHandler = null, Action errorHandler = null) {
      yield return new WaitUntil(() => TryStartTransaction());
      StartTransaction();
      dynamoDBContext.Client.UpdateItemAsync(updateItemRequest, (result) => {
        FinishTransaction();
        if (result.Exception == null) {
          if (successHandler != null) {
            successHandler();
          }
        }
        else {
          LogError(result.Exception);
          if (errorHandler != null) {
            errorHandler();
          }
        }
      });
    }

    IEnumerator DeleteCoroutine<T>(T value, Action successCallback = null, Action errorCallback = null) {
      yield return new WaitUntil(() => TryStartTransaction());
      StartTransaction();
      dynamoDBContext.Context.DeleteAsync(value, (AmazonDynamoDBResult result) => {
        FinishTransaction();
        if (result.Exception == null) {
          if (successCallback != null) {
            successCallback();
          }
        }
        else {
          LogError(result.Exception);
          if (errorCallback != null) {
            errorCallback();
          }
        }
      });
    }

    /// <summary>
    /// Sets the flag without checking it. Every caller here runs it right after TryStartTransaction
    /// has already claimed the flag.
    /// </summary>
    void StartTransaction() {
      lock (transactionLock) {
        hasActiveTransaction = true;
      }
    }

    /// <summary>
    /// Checks and claims the flag in one step: it returns false and changes nothing while another
    /// request holds the flag, and otherwise sets the flag and returns true.
    /// </summary>
    private bool TryStartTransaction() {
      lock (transactionLock) {
        if (hasActiveTransaction) {
          return false;
        }
        hasActiveTransaction = true;
        return true;
      }
    }

    /// <summary>
    /// Releases the flag for the next waiter; every completion callback calls this first.
    /// </summary>
    void FinishTransaction() {
      lock (transactionLock) {
        hasActiveTransaction = false;
      }
    }

    void LogError(Exception exception) {
    }
  }
}
