/*
 * Popup listing the skins of one item tier. The typed SetData must supply the tier and the upgrade
 * flag before the popup shows, because ShowActions calls Init and InitControllers then passes both
 * values to the list controller. Data passed through setData(object) is ignored. Refresh sends the
 * same values again and refreshes the list without initialising it.
 */
using UnityEngine;

namespace Priravex.Common.UI
{
    public class PlaceItemSkinUIPopUpController : UIPopUpController
    {
        protected Priravex.BSM.ItemTierData _data;
        protected bool _isUpgrade;

        public PlaceItemSkinListUIController placeItemSkinListUIController;

        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
            Init(true);
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            if (_data != null && placeItemSkinListUIController != null)
            {
                placeItemSkinListUIController.SetData(_data, _isUpgrade);
                placeItemSkinListUIController.Init(true);
            }
        }

        /// <summary>
        /// Unlike the other popups here, this does not call base.Refresh.
        /// </summary>
        public override void Refresh()
        {
            if (_data != null && placeItemSkinListUIController != null)
            {
                placeItemSkinListUIController.SetData(_data, _isUpgrade);
                placeItemSkinListUIController.Refresh();
            }
        }

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        protected override void setData(object data)
        {
        }

        public void SetData(Priravex.BSM.ItemTierData itemData, bool isUpgrade)
        {
            _data = itemData;
            _isUpgrade = isUpgrade;
        }
    }
}
