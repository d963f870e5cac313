/*
 * Buys through the store and shop managers with Unity's fake store switched on or off, and checks
 * coins and offer state after each purchase. The in-app test runs the same pack twice, declined
 * then paid; the offer tests buy the home's starter offer through the store and, once repriced,
 * for coins; the last test walks the daily challenge's paid play through the not-enough-coins and
 * fill-lives pop-ups. The fake-store flag lives on the shared purchasing module, so each test that
 * sets it puts it back to false in a finally block.
 */
using System;
using Priravex.BSM.UI;
using Priravex.Common.UI;
using UnityEngine.Purchasing;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class ShopTests
    {
        [Fact]
        public void AnInAppPackGrantsItsCoinsOnlyWhenTheStorePays()
        {
            try
            {
                // false first: the purchase is declined with "PaymentDeclined" and coins stay;
                // true: no failure and 500 coins more.
                foreach (bool paid in new[] { false, true })
                {
                    // The test's own call: Unity's fake store, which pays every purchase.
                    StandardPurchasingModule.Instance().useFakeStoreAlways = paid;
                    // Managers are started again on each pass, so the second purchase doesn't see
                    // the first's state.
                    Start.Managers("shop");
                    Singleton<StoreManagerImpl>.instance.Init(true);
                    Singleton<ShopManagerImpl>.instance.Init(true);
                    string failure = null;
                    Action<string> onFailed = reason => failure = reason;
                    // The handler comes off straight after BuyItem, so the test relies on the
                    // failure, if any, being raised during that call.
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

        [Fact]
        public void TheHomesWelcomePackIsBoughtThroughTheStoreWhenItPays()
        {
            try
            {
                StandardPurchasingModule.Instance().useFakeStoreAlways = true;
                Start.Splash("offer", 1);
                PlayerManagerImpl.instance.AddLevelCompletedToCurrentPlayer("Level_0001", 500, 3, true);
                Start.Play(2);
                var offer = Start.Shown<SpecialOfferUIPopUpController>();
                float coins = PlayerManagerImpl.instance.GetCurrentPlayerEconomy().softCoins;

                offer.GetComponentInChildren<BuyButtonUIController>().Purchase();

                // The starter offer's pack grants 1200 coins.
                Assert.Equal(coins + 1200, PlayerManagerImpl.instance.GetCurrentPlayerEconomy().softCoins);
                var state = PlayerManagerImpl.instance.GetCurrentPlayerSpecialoffers().specialOffers.Find(o => o.specialOfferId == "OfferStarter");
                Assert.Equal(PlayerSpecialOfferState.Bought, state.state);
                // The offer closes and the reward pop-up shows what was bought.
                Assert.False(offer.IsShowed);
                // The pattern binds the reward pop-up once it exists and waits until it shows the
                // starter pack's product.
                Assert.True(Engine.RunUntil(() => Object.FindObjectOfType<OpenRewardUIPopUpController>() is OpenRewardUIPopUpController r && r._data.product.id == "OfferStarterPack", 600));
            }
            finally
            {
                StandardPurchasingModule.Instance().useFakeStoreAlways = false;
            }
        }

        [Fact]
        public void ACoinPricedOfferIsBoughtForItsCoins()
        {
            Start.Splash("coinoffer", 1);
            PlayerManagerImpl.instance.AddLevelCompletedToCurrentPlayer("Level_0001", 500, 3, true);
            Start.Play(2);
            // The welcome pack priced in coins, as a served offer may be, once the home's managers have loaded it.
            SpecialOfferProductData pack = null;
            // The condition assigns pack as it checks, so the wait ends once the offer has loaded;
            // a missing offer gives null through ?. and keeps waiting.
            Assert.True(Engine.RunUntil(() => (pack = SpecialOfferManagerImpl.instance.GetSpecialOffer("OfferStarter")?.products[0]) != null, 600));
            // The loaded product itself is edited, so the offer bought below is priced at 150
            // coins instead of through the store.
            pack.isInApp = false;
            pack.price = 150;
            float coins = PlayerManagerImpl.instance.GetCurrentPlayerEconomy().softCoins;

            Start.Shown<SpecialOfferUIPopUpController>().GetComponentInChildren<BuyButtonUIController>().Purchase();

            // The price is taken and the pack's 1200 added: 1000 coins end as 2050.
            Assert.Equal(coins - 150 + 1200, PlayerManagerImpl.instance.GetCurrentPlayerEconomy().softCoins);
            var state = PlayerManagerImpl.instance.GetCurrentPlayerSpecialoffers().specialOffers.Find(o => o.specialOfferId == "OfferStarter");
            Assert.Equal(PlayerSpecialOfferState.Bought, state.state);
        }

        [Fact]
        public void TheDailyChallengesPaidPlayWithTooFewCoinsShowsTheNotEnoughCoinsPopUp_AfterTheFillLivesPopUpItPlaysChargedOnce()
        {
            Start.Splash("dailypay", 1);
            // Levels 1 to 20 are won, named Level_0001 to Level_0020 by the "0000" format.
            for (int i = 1; i <= 20; i++)
                PlayerManagerImpl.instance.AddLevelCompletedToCurrentPlayer("Level_" + i.ToString("0000"), 500, 3, true);
            Start.Play(2);
            var players = PlayerManagerImpl.instance;
            // Today's challenge, as the home's challenge button asks for it: its free play taken, the next costs 100 coins, 50 left.
            Assert.True(Engine.RunUntil(() => DailyChallengeManagerImpl.instance.isDailyChallengeAvailable(), 600));
            players.AddPlayerDailyChallengePlay(players.currentPlayerId);
            // Adding the difference sets the balance to exactly 50, whatever it was; a balance
            // above 50 adds a negative amount.
            players.AddMoneyToCurrentPlayer(50 - players.GetCurrentPlayerEconomy().softCoins);
            Object.FindObjectOfType<MainMenuButtonsUIController>().OpenChallenge();
            Object.FindObjectOfType<ChallengeUIController>().Play();
            Object.FindObjectOfType<DailyChallengeScreenUIController>().Play();

            Start.Shown<DailyChallengeLevelInfoUIPopUpController>().dailyChallengeButton.PayPlay();

            // 50 coins are under the paid play's 100.
            Start.Shown<NotEnoughCoinsUIPopUpController>().Close();

            // With 350 coins and no lives: the fill-lives pop-up, its 5 lives bought for 200, the level info shown again; its
            // paid play starts the level in scene 5, 100 coins taken once.
            players.AddMoneyToCurrentPlayer(300);
            // With no lives left, the paid play asks for lives first.
            players.RemoveLivesFromCurrentPlayer(5);
            Object.FindObjectOfType<DailyChallengeScreenUIController>().Play();
            Start.Shown<DailyChallengeLevelInfoUIPopUpController>().dailyChallengeButton.PayPlay();
            Start.Shown<FillLivesUIPopUpController>().buyButtonUIController.Purchase();
            Start.Shown<DailyChallengeLevelInfoUIPopUpController>().dailyChallengeButton.PayPlay();
            Assert.True(Engine.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 5, 3000));
            // 350 coins less 200 for lives and 100 for the play leave 50, so the play was charged
            // once.
            Assert.Equal(50, players.GetCurrentPlayerEconomy().softCoins);
        }
    }
}
