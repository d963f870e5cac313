using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    /// <summary>
    /// Popup for a placed decor item: upgrades or reskins it through the skin popup, or starts a
    /// move. Data must be set with SetItem or SetData before Show, because setData ignores the Show
    /// argument.
    /// </summary>
    public class PlaceItemUIPopUpController : UIPopUpController
    {
        // The current place item data
        protected PlayerItemData _data;

        public GameObject _itemGO;

        // Place item selected UI Controller reference
        public PlaceItemSelectedUIController placeItemSelectedUIController;

        // Place skin selected Popup reference
        public PlaceItemSkinUIPopUpController placeItemSkinUIPopUpController;

        /// <summary>
        /// Initializations done before open Popup
        /// </summary>
        protected override void ShowActions()
        {
            // Play popup show sound, if required
            PlayShowSoundFx(false);
            base.ShowActions();

            // Init children Ui components using data already setted
            Init(true, false);
        }

        /// <summary>
        /// Initializes own UIControllers
        /// </summary>
        protected override void InitControllers()
        {
            base.InitControllers();

            // Place Item Selected UI Controller
            if (_data != null && placeItemSelectedUIController != null)
            {
                // Data is pushed before Init so the child controller initializes with the current
                // item; with no data the child is left untouched.
                placeItemSelectedUIController.SetData(_data);
                placeItemSelectedUIController.Init(true);
            }
        }

        /// <summary>
        /// Refresh this PopUp
        /// </summary>
        public override void Refresh()
        {
            // Call base refresh mechanism to propagate it to all own UIControllers
            base.Refresh();

            // Override to do some customized Refresh actions here
            if (_data != null && placeItemSelectedUIController != null)
            {
                // Place Item Selected UI Controller
                placeItemSelectedUIController.SetData(_data);
                // SetData runs again before Refresh because _data may have been replaced since the
                // last Init.
                placeItemSelectedUIController.Refresh();
            }
        }

        /// <summary>
        /// When Close popup requested
        /// </summary>
        /// <param name="clearQueue"></param>
        public override void Close(bool clearQueue = false)
        {
            // Play popup close sound, if required
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        /// <summary>
        /// Method to override which receives a reference of data to set
        /// Provided on Show() method
        /// </summary>
        /// <param name="data"></param>
        protected override void setData(object data)
        {
            // Cast data to desired type and save a local reference, each subclass can overrides this method
        }

        public void SetItem(string itemId, GameObject itemGO)
        {
            // Looks up the item in the current player's inventory; a null result is stored as is
            // and makes Upgrade and ChangeSkin throw.
            PlayerItemData itemData = PlayerManagerImpl.instance.GetPlayerItem(PlayerManagerImpl.instance.currentPlayerId, itemId);
            SetData(itemData, itemGO);
        }

        public void SetData(PlayerItemData data, GameObject itemGO)
        {
            _data = data;
            _itemGO = itemGO;
        }

        /// <summary>
        /// Passes true to the skin popup to mark an upgrade. When the item has no next tier,
        /// nothing opens and this popup stays shown.
        /// </summary>
        public void Upgrade()
        {
            if (placeItemSkinUIPopUpController != null)
            {
                // Get next Tier for this item
                ItemTierData nextItemTier = ItemManagerImpl.instance.GetNextItemTierData(_data.itemId, _data.tierId);

                if (nextItemTier != null)
                {
                    placeItemSkinUIPopUpController.SetData(nextItemTier, true);
                    placeItemSkinUIPopUpController.Show();
                    // Hidden rather than closed, so _data and _itemGO stay set if the skin popup
                    // returns here.
                    Hide();
                } 
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] Max level reached for item: " + _data.itemId);
                }
            }
        }

        public void ChangeSkin()
        {
            if (placeItemSkinUIPopUpController != null)
            {
                // Get current tier to replace skin: in this case, the skin must not be upgraded but only changed
                ItemTierData currenItemTier = ItemManagerImpl.instance.GetItemTierData(_data.itemId, _data.tierId);

                // Passes false so the skin popup swaps the skin at the current tier without
                // upgrading it.
                placeItemSkinUIPopUpController.SetData(currenItemTier, false);
                placeItemSkinUIPopUpController.Show();
                Hide();
            }
        }

        public void Move()
        {
            // Creates the move entity at the origin; this popup passes no item position.
            Contexts.sharedInstance.metaGame.CreatePlaceMoveItem(Vector3.zero);
        }
    }
}
