/*
 * Keeps the hard and soft coin counters in step with the player's economy. It calls Init from
 * Start and takes the current player data in LoadControllers. On each Refresh it writes both
 * balances as text into their CounterUIController children. Player data change events replace the
 * held data before redrawing, while the coin change events only redraw from the data already held.
 */
using System.Collections;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public class EconomyUIController : UIController
    {
        protected PlayerData data;

        public CounterUIController hardCoinsUIController;
        public CounterUIController softCoinsUIController;

        private void Start()
        {
            Init();
        }

        #region UIController Overrides
        protected override void BindEvents()
        {
            base.BindEvents();

            PlayerManagerImpl.OnPlayerDataChanged += PlayerManagerImpl_OnPlayerDataChanged;
            PlayerManagerImpl.OnHardCoinsEconomyChanged += PlayerManagerImpl_OnHardCoinsEconomyChanged;
            PlayerManagerImpl.OnSoftCoinsEconomyChanged += PlayerManagerImpl_OnSoftCoinsEconomyChanged;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();

            PlayerManagerImpl.OnPlayerDataChanged -= PlayerManagerImpl_OnPlayerDataChanged;
            PlayerManagerImpl.OnHardCoinsEconomyChanged -= PlayerManagerImpl_OnHardCoinsEconomyChanged;
            PlayerManagerImpl.OnSoftCoinsEconomyChanged -= PlayerManagerImpl_OnSoftCoinsEconomyChanged;
        }

        protected override void LoadControllers()
        {
            base.LoadControllers();

            // Refresh reads the balances from this object, so the coin events show new values only
            // if this object has been updated.
            data = PlayerManagerImpl.instance.GetCurrentPlayerData();
        }

        protected override void InitControllers()
        {
            base.InitControllers();

            // The counters get their values before Init, so their own InitControllers shows them;
            // the Refresh below then sets the same values again.
            if (data != null && data.economy != null)
            {
                if (hardCoinsUIController != null)
                {
                    hardCoinsUIController.SetData(UICounterType.HardCoin, data.economy.hardCoins.ToString());
                    hardCoinsUIController.Init();
                }

                if (softCoinsUIController != null)
                {
                    softCoinsUIController.SetData(UICounterType.SoftCoin, data.economy.softCoins.ToString());
                    softCoinsUIController.Init();
                }
            }

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            if (data != null && data.economy != null)
            {
                if (hardCoinsUIController != null)
                {
                    hardCoinsUIController.SetData(UICounterType.HardCoin, data.economy.hardCoins.ToString());
                    // After the first setup, the counters are updated with Refresh rather than
                    // Init; a balance of 1200 soft coins appears as the text 1200.
                    hardCoinsUIController.Refresh();
                }

                if (softCoinsUIController != null)
                {
                    softCoinsUIController.SetData(UICounterType.SoftCoin, data.economy.softCoins.ToString());
                    softCoinsUIController.Refresh();
                }
            }
        }

        /// <summary>
        /// Stores the data only; call Refresh to show it.
        /// </summary>
        public void SetData(PlayerData data)
        {
            this.data = data;
        }
        #endregion

        /// <summary>
        /// Waits the given delay in seconds, then redraws both counters.
        /// </summary>
        protected IEnumerator DelayedRefresh(float delay)
        {
            yield return new WaitForSeconds(delay);

            Refresh();
        }

        protected void removeCoins()
        {
            if (softCoinsUIController != null)
            {
                softCoinsUIController.SetData(UICounterType.SoftCoin, data.economy.softCoins.ToString());
                softCoinsUIController.Refresh();
            }
        }

        #region Callbacks
        protected void PlayerManagerImpl_OnPlayerDataChanged(PlayerData data, bool syncRemote)
        {
            // The new data is stored first so that the redraw uses it.
            SetData(data);
            Refresh();
        }

        protected void PlayerManagerImpl_OnHardCoinsEconomyChanged(int hardCoins)
        {
            // The passed amount is not used; the value shown comes from the held data.
            Refresh();
        }

        protected void PlayerManagerImpl_OnSoftCoinsEconomyChanged(int softCoins)
        {
            Refresh();
        }
        #endregion
    }
}
