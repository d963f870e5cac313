using System;
using UnityEngine.Purchasing;

namespace Game.Tests
{
    public class ShopTests
    {
        [Fact]
        public void AnInAppPackGrantsItsCoinsOnlyWhenTheStorePays()
        {
            try
            {
                foreach (bool paid in new[] { false, true })
                {
                    // The test's own call: Unity's fake store, which pays every purchase.
                    StandardPurchasingModule.Instance().useFakeStoreAlways = paid;
                    Start.Managers("shop");
                    Singleton<StoreManagerImpl>.instance.Init(true);
                    Singleton<ShopManagerImpl>.instance.Init(true);
                    string failure = null;
                    Action<string> onFailed = reason => failure = reason;
                    ShopManagerImpl.OnPurchaseInAppFailed += onFailed;
                    float coins = PlayerManagerImpl.instance.GetCurrentPlayerEconomy().softCoins;

                    StoreManagerImpl.instance.BuyItem("PackCoins500");

                    ShopManagerImpl.OnPurchaseInAppFailed -= onFailed;
                    Assert.Equal(paid ? null : "PaymentDeclined", failure);
                    Assert.Equal(coins + (paid ? 500 : 0), PlayerManagerImpl.instance.GetCurrentPlayerEconomy().softCoins);
                }
            }
            finally
            {
                StandardPurchasingModule.Instance().useFakeStoreAlways = false;
            }
        }
    }
}
