// Stand-in for the Unity form of AWSSDK.DynamoDBv2: the callback calls, handing on to the package's async calls and answering on the main thread.
#pragma warning disable CS0618 // the Unity form's calls take DynamoDBOperationConfig, which the package keeps as obsolete
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Amazon.DynamoDBv2.DataModel;
using Amazon.DynamoDBv2.DocumentModel;
using Amazon.DynamoDBv2.Model;

namespace Amazon.DynamoDBv2
{
    public delegate void AmazonDynamoDBCallback(AmazonDynamoDBResult result);
    public delegate void AmazonDynamoDBCallback<T>(AmazonDynamoDBResult<T> result);

    public class AmazonDynamoDBResult
    {
        public Exception Exception { get; internal set; }
    }

    public class AmazonDynamoDBResult<T> : AmazonDynamoDBResult
    {
        public T Result { get; internal set; }
    }

    public static class AmazonDynamoDBCallbacks
    {
        public static void LoadAsync<T>(this DynamoDBContext context, object hashKey, AmazonDynamoDBCallback<T> callback) =>
            Call(() => context.LoadAsync<T>(hashKey), callback);
        public static void LoadAsync<T>(this DynamoDBContext context, object hashKey, DynamoDBOperationConfig config, AmazonDynamoDBCallback<T> callback) =>
            Call(() => context.LoadAsync<T>(hashKey, config), callback);
        public static void SaveAsync<T>(this DynamoDBContext context, T value, AmazonDynamoDBCallback callback) =>
            Call(() => context.SaveAsync(value), callback);
        public static void SaveAsync<T>(this DynamoDBContext context, T value, DynamoDBOperationConfig config, AmazonDynamoDBCallback callback) =>
            Call(() => context.SaveAsync(value, config), callback);
        public static void DeleteAsync<T>(this DynamoDBContext context, T value, AmazonDynamoDBCallback callback) =>
            Call(() => context.DeleteAsync(value), callback);
        public static void FromQueryAsync<T>(this DynamoDBContext context, QueryOperationConfig config, AmazonDynamoDBCallback<AsyncSearch<T>> callback) =>
            Call(() => Task.FromResult((AsyncSearch<T>)context.FromQueryAsync<T>(config)), callback);
        public static void FromScanAsync<T>(this DynamoDBContext context, ScanOperationConfig scanConfig, DynamoDBOperationConfig config, AmazonDynamoDBCallback<AsyncSearch<T>> callback) =>
            Call(() => Task.FromResult((AsyncSearch<T>)context.FromScanAsync<T>(scanConfig, config)), callback);
        public static void GetNextSetAsync<T>(this AsyncSearch<T> search, AmazonDynamoDBCallback<List<T>> callback) =>
            Call(() => search.GetNextSetAsync(), callback);
        public static void ExecuteAsync(this BatchGet batch, AmazonDynamoDBCallback callback) =>
            Call(() => batch.ExecuteAsync(), callback);
        public static void UpdateItemAsync(this IAmazonDynamoDB client, UpdateItemRequest request, AmazonDynamoDBCallback<UpdateItemResponse> callback) =>
            Call(() => client.UpdateItemAsync(request), callback);

        static void Call(Func<Task> call, AmazonDynamoDBCallback callback) =>
            Call(async () => { await call(); return (object)null; }, result => callback(result));

        static void Call<T>(Func<Task<T>> call, AmazonDynamoDBCallback<T> callback)
        {
            var post = UnityMainThreadDispatcher.Poster();
            Task.Run(call).ContinueWith(t => post(() => callback(new AmazonDynamoDBResult<T>
            {
                Result = t.IsCompletedSuccessfully ? t.Result : default,
                Exception = t.Exception?.GetBaseException()
            })));
        }
    }
}

namespace Amazon.DynamoDBv2.DataModel
{
    /// <summary>The Unity form's context: CreateBatchGet hands back the batch class, whose callback call the caller uses.</summary>
    public class UnityDynamoDBContext : DynamoDBContext
    {
        public UnityDynamoDBContext(IAmazonDynamoDB client) : base(client) { }
        public new BatchGet<T> CreateBatchGet<T>() => (BatchGet<T>)base.CreateBatchGet<T>();
    }
}
