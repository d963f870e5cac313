using System.Collections.Generic;
using System.Linq;
using Priravex.BSM;
using TelleFen;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class SdkTests
    {
        [Fact]
        public void AnalyticsManagerRecordsLevelStartThroughDeltaDNA()
        {
            // The managers as the splash inits them, from the shipped data.
            Start.Managers("sdk");
            Singleton<MetaMissionManagerImpl>.instance.Init(true);
            // The board service the gameplay scene registers (ServicesRegistration).
            global::Contexts.sharedInstance.game.ReplaceBoardService(new UnityBoardService(global::Contexts.sharedInstance));
            // The stats a level start creates (LevelInitializeSystem.createStats).
            global::Contexts.sharedInstance.gameState.ReplaceStats(0f, 0, 0, 0, 0, string.Empty, string.Empty, string.Empty, 0,
                new List<TileDestroyedData>(), new List<LayerDestroyedData>(), false, 0);
            var analytics = Singleton<AnalyticsManagerImpl>.instance;
            analytics.Init(true);
            var recorded = DeltaDNA.DDNA.Instance.RecordedEvents;
            int before = recorded.Count;

            analytics.TrackLevelStart();

            var started = recorded.Skip(before).Single(e => e.Name == "missionStarted");
            Assert.Equal("NONE", started.Parameters["boosterUsed"]);
            Assert.Equal(0, started.Parameters["boosterAmount"]);
            Assert.Equal("2.0.1", started.Parameters["clientVersion"]);
        }
    }
}
