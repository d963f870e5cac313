/*
 * Displays a reward chest through up to five thumbnail slots, a main image plus closed and open
 * top and bottom halves, each fed from the matching field of the stored chest data. SetData only
 * stores the data; the slots update when Refresh runs, which InitControllers also calls.
 */
using TelleFen;

using Priravex.BSM;
using TMPro;

namespace Priravex.Common.UI
{
    public class MetaRewardChestUIController : UIController
    {
        protected MetaRewardChestData _data;
        public ThumbnailUIController thumbnail;

        public ThumbnailUIController closeTopThumbnail;
        public ThumbnailUIController closeBottomThumbnail;

        public ThumbnailUIController openTopThumbnail;
        public ThumbnailUIController openBottomThumbnail;

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            // Without data nothing is touched, so slots keep whatever they showed before; each
            // unassigned slot is skipped on its own.
            if (_data != null)
            {
                if(thumbnail != null){
                    thumbnail.SetData(_data.thumbnail);
                    thumbnail.Init(true);
                }
                if(closeTopThumbnail != null){
                    closeTopThumbnail.SetData(_data.closeTopThumbnail);
                    closeTopThumbnail.Init(true);
                }
                if(closeBottomThumbnail != null){
                    closeBottomThumbnail.SetData(_data.closeBottomThumbnail);
                    closeBottomThumbnail.Init(true);  
                }
                if(openTopThumbnail != null){
                    openTopThumbnail.SetData(_data.openTopThumbnail);
                    openTopThumbnail.Init(true);   
                }
                if(openBottomThumbnail != null){
                    openBottomThumbnail.SetData(_data.openBottomThumbnail);
                    openBottomThumbnail.Init(true); 
                }
            }
        }

        /// <summary>
        /// Refresh has to run afterwards for the new data to appear.
        /// </summary>
        public void SetData(MetaRewardChestData data)
        {
            _data = data;
        }
    }
}
