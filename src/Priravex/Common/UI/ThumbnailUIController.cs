/*
 * Shows the sprite that the sprite provider returns for the thumbnail data given to SetData.
 * SetData only stores the data, so the image changes on the next Init or Refresh. With no data, or
 * no sprite found, the image keeps its previous override sprite.
 */
using TelleFen;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class ThumbnailUIController : UIController
    {
        protected ThumbnailData data;
        public Image thumbnailImage;

        protected float alphaAmount = 0;

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            if (data != null)
            {
                Sprite thumbnail = getThumbnail();
                if (thumbnailImage != null && thumbnail != null)
                {
                    thumbnailImage.overrideSprite = thumbnail;
                }
            }
        }

        protected Sprite getThumbnail()
        {
            Sprite sprite = null;

            if (data != null)
            {
                sprite = SpriteProviderImpl.instance.GetThumbnail(data);
            }

            return sprite;
        }

        public void SetData(ThumbnailData data)
        {
            this.data = data;
        }
    }
}
