/*
 * Fills one label on Init with the localized text under LABELTEXT_UNLOCK_AT, formatted with the
 * three-stars event's minimum unlock level; a missing label is skipped.
 */
using Priravex.BSM;
using TMPro;

namespace Priravex.Common.UI
{
    public class EventThreeStarsEmptyUIController : UIController
    {
        public const string EVENT_AVAILABLE_KEY = "LABELTEXT_UNLOCK_AT";

        public TextMeshProUGUI text;

        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);
            if (text != null)
            {
                text.text = Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey("LABELTEXT_UNLOCK_AT", Singleton<ThreeStarsEventManagerImpl>.instance.GetMinLevelToUnlock().ToString());
            }
        }
    }
}
