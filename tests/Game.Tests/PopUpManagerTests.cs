using System.Linq;
using Priravex.Common.UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class PopUpManagerTests
    {
        [Fact]
        public void OneAtATimeForcedGoesInFrontClosingShowsTheNext()
        {
            Engine.Reset();
            var data = new GameObject("Managers").AddComponent<Priravex.BSM.DataManagerImpl>();
            data.GameDBJson = new TextAsset(@"{ ""PopUp"": {
                ""Settings"": { ""popUpType"": ""Settings"", ""resourcePath"": ""UI/Settings"" },
                ""Store"": { ""popUpType"": ""Store"", ""resourcePath"": ""UI/Store"" },
                ""Pause"": { ""popUpType"": ""Pause"", ""resourcePath"": ""UI/Pause"" } } }");
            data.LogicDBJson = new TextAsset("{}");
            foreach (var name in new[] { "Settings", "Store", "Pause" })
                Resources.Register("UI/" + name, Resources.NewPrefab(name, typeof(UIPopUpControllerTemplate)));
            data.Init(true);
            var manager = PopUpManagerImpl.instance;
            manager.Init(true);
            UIPopUpController PopUp(PopUpType t) => manager.GetComponentsInChildren<UIPopUpController>(true).Single(p => p.popUpType == t);

            manager.ShowPopUp(PopUpType.Settings);
            manager.ShowPopUp(PopUpType.Store);
            manager.ShowPopUp(12345);
            Assert.True(manager.isFirstInQueue((int)PopUpType.Settings));
            Assert.True(PopUp(PopUpType.Settings).IsShowed);
            Assert.False(PopUp(PopUpType.Store).IsShowed);

            manager.ShowForcedPopUp(PopUpType.Pause, "paused");
            Assert.True(manager.isFirstInQueue((int)PopUpType.Pause));
            PopUp(PopUpType.Pause).Close();
            Assert.True(manager.isFirstInQueue((int)PopUpType.Settings));
            Assert.False(PopUp(PopUpType.Store).IsShowed);

            PopUp(PopUpType.Settings).Close();
            Assert.True(PopUp(PopUpType.Store).IsShowed);
            PopUp(PopUpType.Store).Close();
            Assert.True(manager.isQueueEmpty());
        }
    }
}
