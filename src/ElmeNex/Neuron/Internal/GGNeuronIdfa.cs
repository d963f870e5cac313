/*
 * Obtains an advertising identifier once and keeps it in memory, reporting progress through
 * currentState. In the Editor it builds a fake id at once. On a device it makes one asynchronous
 * request; when tracking is off or the request fails, it falls back to the id saved in
 * PlayerPrefs, or else to a fake id built from the device identifier. The id obtained on a device
 * is saved to PlayerPrefs, and the callback passed to Initialize runs once, when the result is
 * known.
 */
using System;
using UnityEngine;

namespace ElmeNex.Neuron.Internal
{
    public class GGNeuronIdfa : UnityEngine.MonoBehaviour
    {
        public IdfaManagerState currentState = IdfaManagerState.INITIALIZING_IDFA;

        /// <summary>
        /// An empty string means no id has been obtained yet; isIdfaCached tests exactly this.
        /// </summary>
        private string cachedIdfa = string.Empty;
        /// <summary>
        /// Set while a platform request is outstanding, so overlapping Initialize calls do not
        /// start a second request.
        /// </summary>
        private bool idfaRequested = false;
        private Action _onInitializationFinished;

        private readonly string STORED_IDFA_KEY = "GG_IdfaManager_IDFA";

        public string Idfa
        {
            get { return cachedIdfa; }
            private set { cachedIdfa = value; }
        }

        public void Initialize(Action OnInitializationFinished)
        {
            _onInitializationFinished = OnInitializationFinished;

            // The Editor path neither updates PlayerPrefs nor changes the stored value.
            if (Application.isEditor)
            {
                // If Unity Editor.
                cachedIdfa = "FAKE_IDFA_" + SystemInfo.deviceUniqueIdentifier;
                currentState = IdfaManagerState.IDFA_OK;
                OnInitializationFinished();

                return;
            }
            else
            {
                // Only the initial state starts a request. A later call replaces the callback that
                // a pending request will run, or runs it at once when the request has completed.
                if (currentState == IdfaManagerState.INITIALIZING_IDFA)
                {
                    requestIdfaAsync();
                }
                else if (currentState != IdfaManagerState.RETRIEVING_IDFA)
                {
                    _onInitializationFinished = null;
                    OnInitializationFinished();
                }
            }
        }

        private bool isIdfaCached()
        {
            bool isCached = !string.IsNullOrEmpty(cachedIdfa);
            return isCached;
        }
        private void requestIdfaAsync()
        {
            if (!isIdfaCached() && !idfaRequested)
            {
                idfaRequested = true;
                currentState = IdfaManagerState.RETRIEVING_IDFA;
                Application.RequestAdvertisingIdentifierAsync(new Application.AdvertisingIdentifierCallback(requestAdvertisingCallback));
            }
        }

        private void requestAdvertisingCallback(string advertisingId, bool trackingEnabled, string errorMsg)
        {
            // Cleared first, so a later request becomes possible once this one has answered.
            idfaRequested = false;

            GGNeuronDebug.Log("[GGNeuron] [GGNeuronIdfa] request idfa callback: " + errorMsg + " tracking: " + (trackingEnabled ? "true" : "false"));

            if (trackingEnabled && string.IsNullOrEmpty(errorMsg))
            {
                // Everything is okay.
                cachedIdfa = advertisingId;
                currentState = IdfaManagerState.IDFA_OK;
            }
            else
            {
                // Use previously stored id if present.
                if (UnityEngine.PlayerPrefs.HasKey(STORED_IDFA_KEY))
                {
                    cachedIdfa = UnityEngine.PlayerPrefs.GetString(STORED_IDFA_KEY);
                    // A fallback id read back from PlayerPrefs is reported as IDFA_OK, including a
                    // fake id saved by an earlier run.
                    currentState = IdfaManagerState.IDFA_OK;
                }
                else
                {
                    // Generate an unique ID.
                    cachedIdfa = "FAKE_IDFA_" + SystemInfo.deviceUniqueIdentifier;
                    currentState = IdfaManagerState.IDFA_FAKE;
                }
            }
            // Saved in every branch, so a fake id generated here is reused on later failed
            // requests.
            UnityEngine.PlayerPrefs.SetString(STORED_IDFA_KEY, cachedIdfa);

            if (_onInitializationFinished != null)
            {
                _onInitializationFinished();
                // Cleared after running, so each callback runs at most once.
                _onInitializationFinished = null;
            }
        }

    }

}
