/*
 * Displays one counter value as text and, for some counter types, an icon. SetData stores the type
 * and value. Refresh writes the same value to the legacy Text and to the TextMeshPro label,
 * whichever are assigned.
 */
using TelleFen;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class CounterUIController : UIController
    {
        [SerializeField] protected UICounterType counterType;
        [SerializeField] protected string counterValue;

        public Image counterImage;
        public Text counterText;
        public TextMeshProUGUI counterTextMesh;

        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            if (counterImage != null)
            {
                Sprite counterSprite = getCounterSprite();

                // Only SoftCoin maps to an atlas sprite. For other types, or when the lookup
                // returns null, the override is set to the image's own sprite, so the base icon
                // shows.
                counterImage.overrideSprite = counterSprite != null ? counterSprite : counterImage.sprite;
            }

            if (counterText != null)
            {
                counterText.text = counterValue;
            }

            if (counterTextMesh != null)
            {
                counterTextMesh.text = counterValue;
            }
        }

        /// <summary>
        /// Stores the values only; Refresh or Init must follow for them to appear.
        /// </summary>
        public void SetData(UICounterType counterType, string counterValue, bool changeColor = false)
        {
            this.counterType = counterType;
            this.counterValue = counterValue;
        }

        protected Sprite getCounterSprite()
        {
            Sprite counterSprite = null;

            switch (counterType)
            {
                case UICounterType.SoftCoin:
                    counterSprite = SpriteProviderImpl.instance.GetAtlasSprite("home", "ui_home_coin");
                    break;
            }

            return counterSprite;
        }
    }
}
