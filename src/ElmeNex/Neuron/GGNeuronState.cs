/*
 * Tracks the progress of Neuron start-up: the IDFA, config-data and identity/credentials requests,
 * each as an AsyncOperationState, plus two flags. Callers read it directly, take snapshots with
 * Copy, and ask whether each request has reached SUCCESS or ERROR.
 */
using UnityEngine;

namespace ElmeNex.Neuron
{
    [System.Serializable]
    public class GGNeuronState
    {
        /// <summary>
        /// Reused target of Copy, created on first use.
        /// </summary>
        GGNeuronState _copyInstance;

        public bool initializing = false;
        public bool PreInitializationDone = false;
        public AsyncOperationState idfaRetrieved = AsyncOperationState.INIT;
        public AsyncOperationState neuronConfigDataRetrieved = AsyncOperationState.INIT;
        public AsyncOperationState identityAndCredentialsRetrieved = AsyncOperationState.INIT;

        /// <summary>
        /// Each call overwrites and returns the same instance, so a snapshot from an earlier call
        /// changes when Copy is called again.
        /// </summary>
        public GGNeuronState Copy()
        {
            if(_copyInstance == null)
            {
                _copyInstance = new GGNeuronState();
            }

            _copyInstance.initializing = initializing;
            _copyInstance.PreInitializationDone = PreInitializationDone;
            _copyInstance.idfaRetrieved = idfaRetrieved;
            _copyInstance.neuronConfigDataRetrieved = neuronConfigDataRetrieved;
            _copyInstance.identityAndCredentialsRetrieved = identityAndCredentialsRetrieved;

            return _copyInstance;
        }

        /// <summary>
        /// Ignores identityAndCredentialsRetrieved. For example, IDFA ERROR and config SUCCESS give
        /// true even while identity is still INIT.
        /// </summary>
        public bool IdfaAndConfigDataRetrievingFinished()
        {
            return ((idfaRetrieved == AsyncOperationState.SUCCESS || idfaRetrieved == AsyncOperationState.ERROR)
                    && (neuronConfigDataRetrieved == AsyncOperationState.SUCCESS || neuronConfigDataRetrieved == AsyncOperationState.ERROR));    
        }

        /// <summary>
        /// Clears initializing once all three requests have finished, with either SUCCESS or ERROR.
        /// If initializing was never set, this returns true even while requests are still at INIT.
        /// </summary>
        public bool IsStableState()
        {
            if((idfaRetrieved == AsyncOperationState.SUCCESS || idfaRetrieved == AsyncOperationState.ERROR) && 
                (neuronConfigDataRetrieved == AsyncOperationState.SUCCESS || neuronConfigDataRetrieved == AsyncOperationState.ERROR) &&
                (identityAndCredentialsRetrieved == AsyncOperationState.SUCCESS || identityAndCredentialsRetrieved == AsyncOperationState.ERROR))
            {
                initializing = false;
            }

            return !initializing;
        }
    }

}
