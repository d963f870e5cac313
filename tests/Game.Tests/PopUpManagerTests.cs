using System.Linq;
using Priravex.Common.UI;

namespace Game.Tests
{
    public class PopUpManagerTests
    {
        [Fact]
        public void APopUpOpensOverTheOpenOnesClosingTheFrontLeavesTheOneUnder()
        {
            Start.Data(@"{ ""PopUp"": {
                ""Settings"": { ""popUpType"": ""Settings"", ""resourcePath"": ""UI/Settings"" },
                ""Store"": { ""popUpType"": ""Store"", ""resourcePath"": ""UI/Store"" } } }");
            foreach (var name in new[] { "Settings", "Store" })
                Resources.Register("UI/" + name, Resources.NewPrefab(name, typeof(UIPopUpControllerTemplate)));
            var manager = PopUpManagerImpl.instance;
            manager.Init(true);
            PopUpType[] Shown() => Object.FindObjectsOfType<UIPopUpController>().Select(p => p.popUpType).OrderBy(t => t).ToArray();
            void Close(PopUpType t) => Object.FindObjectsOfType<UIPopUpController>().Single(p => p.popUpType == t).Close();

            manager.ShowPopUp(PopUpType.Settings);
            manager.ShowPopUp(12345);
            manager.ShowPopUp(PopUpType.Store);
            Assert.True(manager.isFirstInQueue((int)PopUpType.Store));
            Assert.Equal(new[] { PopUpType.Settings, PopUpType.Store }, Shown());

            manager.ShowForcedPopUp(PopUpType.Settings, "again");
            Assert.True(manager.isFirstInQueue((int)PopUpType.Settings));
            Close(PopUpType.Settings);
            Assert.True(manager.isFirstInQueue((int)PopUpType.Store));
            Assert.Equal(new[] { PopUpType.Store }, Shown());
            Close(PopUpType.Store);
            Assert.True(manager.isQueueEmpty());
        }
    }
}
