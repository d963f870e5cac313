/*
 * Message popup that plays sounds on show and close and blocks game input while visible.
 * ShowActions turns game input off after the base show, changeVisibility turns it back on whenever
 * the popup becomes hidden, and setData ignores the data passed in.
 */
namespace Priravex.Common.UI
{
    using TelleFen;
    using Priravex.BSM;

    using TMPro;
    using UnityEngine;

    public class MessageUIPopUpController : UIPopUpController
    {
        /********************/
        /* PUBLIC METHODS   */
        /********************/
        public override void Close(bool clearQueue = false)
        {
            // The close sound plays before the base close runs.
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        /********************/
        /* PROTECTED METHODS*/
        /********************/
        protected override void ShowActions()
        {
            // The show sound plays before the base show actions.
            PlayShowSoundFx(false);
            base.ShowActions();


            //Disable Game Input
            Contexts.sharedInstance.gameState.ChangeInputState(false);
        }

        protected override void setData(object data)
        {

        }

        protected override void changeVisibility(bool visible)
        {
            base.changeVisibility(visible);
            // Input is re-enabled on any hide, not only on Close.
            if (!visible)
            {
                //Enable Game Input
                Contexts.sharedInstance.gameState.ChangeInputState(true);

            }

        }
    }
}
