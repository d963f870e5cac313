using System.Linq;
using Priravex.Common.UI;

namespace Game.Tests
{
    public class PopUpManagerTests
    {
        [Fact]
        public void APopUpOpensOverTheOpenOnesClosingTheFrontLeavesTheOneUnderOneThatGivesWayClosesAsTheNextOpens()
        {
            Start.Data(@"{ ""PopUp"": {
                ""Settings"": { ""popUpType"": ""Settings"", ""resourcePath"": ""UI/Settings"" },
                ""Store"": { ""popUpType"": ""Store"", ""resourcePath"": ""UI/Store"" },
                ""Confirm"": { ""popUpType"": ""GameplayConfirmation"", ""resourcePath"": ""UI/Confirm"" } } }");
            foreach (var name in new[] { "Settings", "Store" })
                Resources.Register("UI/" + name, Resources.NewPrefab(name, typeof(UIPopUpControllerTemplate)));
            Resources.Register("UI/Confirm", Resources.NewPrefab("Confirm", typeof(Noted)));
            var manager = PopUpManagerImpl.instance;
            manager.Init(true);
            PopUpType[] Shown() => Object.FindObjectsOfType<UIPopUpController>().Select(p => p.popUpType).OrderBy(t => t).ToArray();
            void Close(PopUpType t) => Object.FindObjectsOfType<UIPopUpController>().Single(p => p.popUpType == t).Close();

            manager.ShowPopUp(PopUpType.Settings, null, false, false, true);
            manager.ShowPopUp(12345);
            manager.ShowPopUp(PopUpType.Store, null, false, false, true);
            Assert.True(manager.isFirstInQueue((int)PopUpType.Store));
            Assert.Equal(new[] { PopUpType.Settings, PopUpType.Store }, Shown());

            manager.ShowForcedPopUp(PopUpType.Settings, "again", false, true);
            Assert.True(manager.isFirstInQueue((int)PopUpType.Settings));
            Close(PopUpType.Settings);
            Assert.True(manager.isFirstInQueue((int)PopUpType.Store));
            Assert.Equal(new[] { PopUpType.Store }, Shown());
            Close(PopUpType.Store);
            Assert.True(manager.isQueueEmpty());

            // One shown with dontCloseWhenNoNext false ("+5 moves", "you did it") closes as the next opens, but for one
            // that opens with dontCloseWhenNoNext and not in front (a saga level info over its map).
            manager.ShowPopUp(PopUpType.Store);
            manager.ShowPopUp(PopUpType.Settings, null, false, false, true);
            Assert.Equal(new[] { PopUpType.Settings, PopUpType.Store }, Shown());
            // Opened again with other data (the pause pop-up's quit after its restart), it shows that data.
            manager.ShowPopUp(PopUpType.GameplayConfirmation, "restart");
            Assert.Equal(new[] { PopUpType.Settings, PopUpType.GameplayConfirmation }.OrderBy(t => t), Shown());
            Close(PopUpType.GameplayConfirmation);
            manager.ShowPopUp(PopUpType.GameplayConfirmation, "quit");
            Assert.Equal("quit", Object.FindObjectOfType<Noted>().data);
        }

        /// <summary>A pop-up that keeps the data it is shown with.</summary>
        class Noted : UIPopUpController
        {
            public object data;
            protected override void setData(object data) => this.data = data;
        }
    }
}
