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
            PopUpType[] Shown() => Object.FindObjectsOfType<UIPopUpController>().Select(p => p.popUpType).OrderBy(t => t).ToArray();
            void Close(PopUpType t) => Object.FindObjectsOfType<UIPopUpController>().Single(p => p.popUpType == t).Close();

            manager.ShowPopUp(PopUpType.Settings);
            manager.ShowPopUp(PopUpType.Store);
            manager.ShowPopUp(12345);
            Assert.True(manager.isFirstInQueue((int)PopUpType.Settings));
            Assert.Equal(new[] { PopUpType.Settings }, Shown());

            manager.ShowForcedPopUp(PopUpType.Pause, "paused");
            Assert.True(manager.isFirstInQueue((int)PopUpType.Pause));
            Assert.Equal(new[] { PopUpType.Pause, PopUpType.Settings }, Shown());
            Close(PopUpType.Pause);
            Assert.True(manager.isFirstInQueue((int)PopUpType.Settings));

            Close(PopUpType.Settings);
            Assert.Equal(new[] { PopUpType.Store }, Shown());
            Close(PopUpType.Store);
            Assert.True(manager.isQueueEmpty());
        }
    }
}
