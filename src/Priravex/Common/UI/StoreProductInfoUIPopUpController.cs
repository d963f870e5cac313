/*
 * Pop-up that describes one store product passed in through setData, showing its pack contents and
 * a buy button. InitControllers gives the pack controller the product id and the buy button the
 * whole product, each followed by Init(true). Refresh only refreshes them and passes no new data.
 */
using Priravex.BSM;
using TelleFen;
using Priravex.Common;

namespace Priravex.Common.UI
{
    public class StoreProductInfoUIPopUpController : UIPopUpController
    {

        protected ProductData _currentProductData;
        protected PlayerData _playerData;

        public ProductPackUIController productPackUIController;
        public BuyButtonUIController buyButtonUIController;

		protected override void ShowActions(){
			PlayShowSoundFx (false);
			
			base.ShowActions ();

			Init (true);
		}

		protected override void LoadControllers ()
		{
			base.LoadControllers ();

			this._playerData = PlayerManagerImpl.instance.GetCurrentPlayerData ();
		}

		protected override void InitControllers ()
		{
			base.InitControllers ();
			// With no product set, neither child controller is initialized or refreshed.
			if (this._currentProductData != null) {
				if (productPackUIController != null) {
					productPackUIController.SetData (this._currentProductData.id);
					productPackUIController.Init (true);
				}
				if (buyButtonUIController != null) {
					buyButtonUIController.SetData (this._currentProductData);
					buyButtonUIController.Init (true);
				}
			}
		}

        public override void Refresh () 
		{
			base.Refresh ();

            if (this._currentProductData != null) {
                if (productPackUIController != null)
                {
                    productPackUIController.Refresh();
                }
				if (buyButtonUIController != null) {
					buyButtonUIController.Refresh ();
				}
			}
        }

        public override void Close (bool clearQueue = false)
        {
        	PlayCloseSoundFx ();

        	base.Close (clearQueue);
        }

		protected override void setData (object data)
		{
			// Only a ProductData replaces the current product; any other data leaves it as it was.
			if(data != null && data is ProductData){
				_currentProductData = (ProductData)data;
            }
		}
    }
}
