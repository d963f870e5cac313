/*
 * Top bar of the main menu, holding the player info panel and the store and settings shortcuts.
 * LoadControllers reads the current player, and InitControllers passes that player to the info
 * panel. The player data change handler registered in BindEvents replaces the stored player and
 * calls Refresh. Init chooses an in and out trigger pair depending on IsIphoneXDevice, then fires
 * both the plain in trigger and the chosen one.
 */
namespace Priravex.Common.UI
{
    using TelleFen;
    using Priravex.BSM;
    using Priravex.BSM.UI;
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    public class MainMenuTopUIController : UIScreenController
    {
        /************************/
        /* PROTECTED PROPERTIES */
        /************************/
        // IPHONE X IN TRIGGER
        protected const string IPHONE_X_IN_TRIGGER = "iphonexin";

        // IPHONE X OUT TRIGGER
        protected const string IPHONE_X_OUT_TRIGGER = "iphonexout";

        // IN TRIGGER
        protected const string IN_TRIGGER = "in";

        // OUT TRIGGER
        protected const string OUT_TRIGGER = "out";

        public PlayerInfoUIController playerInfoUIController;

        public Animator animator;

        /******************/
        /* PRIVATE FIELDS */
        /******************/

        // The player
        private PlayerData player;

        private string InTrigger;

        private string OutTrigger;

        /******************/
        /* PUBLIC METHODS */
        /******************/

        protected override void BindEvents()
        {
            base.BindEvents();
            PlayerManagerImpl.OnPlayerDataChanged += PlayerManagerImpl_OnPlayerDataChanged;
        }

        protected override void UnBindEvents()
        {

            // Unsubscribed before the base teardown, mirroring BindEvents, so an unbound bar no
            // longer receives player changes.
            PlayerManagerImpl.OnPlayerDataChanged -= PlayerManagerImpl_OnPlayerDataChanged;
            base.UnBindEvents();
        }

        protected override void LoadControllers()
        {
            // Load base
            base.LoadControllers();

            player = PlayerManagerImpl.instance.GetCurrentPlayerData();
        }

        public override void Init(bool forceInit = false)
        {
            gameObject.SetActive(true);
            if (animator != null)
            {
                // The plain in trigger is set regardless of device; the device-specific trigger is
                // fired after the pair is chosen.
                animator.SetTrigger(IN_TRIGGER);
            }

            if (Contexts.sharedInstance.game.cameraService.instance.IsIphoneXDevice())
            {
                InTrigger = IPHONE_X_IN_TRIGGER;
                OutTrigger = IPHONE_X_OUT_TRIGGER;
            }
            else
            {
                InTrigger = IN_TRIGGER;
                OutTrigger = OUT_TRIGGER;
            }

            if (animator != null)
            {
                animator.SetTrigger(InTrigger);
            }
            base.Init(forceInit);
        }

        protected override void InitControllers()
        {
            // Init base
            base.InitControllers();

            // The info panel is filled only when both the player and the panel exist.
            if (player != null)
            {
                if (playerInfoUIController != null)
                {
                    playerInfoUIController.SetData(player);
                    playerInfoUIController.Init(true);
                }

            }
        }

        public void OpenStore()
        {
            // The store opens through the current meta game mode's panel rather than as a popup.
            MetaGameManagerImpl.instance.CurrentMetaGameGameMode.ShowStorePanel();
        }

        public void OpenSetting()
        {
            // Settings opens as a popup through the pop-up manager.
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.Settings);
        }

        /*******************/
        /* PROTECTED METHODS */
        /*******************/

        protected void PlayerManagerImpl_OnPlayerDataChanged(PlayerData player, bool sync)
        {
            this.player = player;
            Refresh();
        }
    }
}
