using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Priravex.BSM;
using RemoteFiles;
using TelleFen;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>The game's remote config and events as the host's network serves them (stubs/RemoteFiles).</summary>
    [Collection("Engine")]
    public class RemoteConfigTests
    {
        /// <summary>A fresh install's splash, served the files of filesDir (null: the shipped ones).</summary>
        static void RunSplash(string filesDir)
        {
            Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", Path.Combine(Path.GetTempPath(), "remote-" + Guid.NewGuid()));
            Environment.SetEnvironmentVariable("REMOTE_FILES_DIR", filesDir);
            Engine.Reset();
            Application.version = "2.0.1";
            Host.Scenes.Register();
            Host.Network.Register();
            SceneManager.LoadScene(0);
            Assert.True(Engine.RunUntil(() => UnityEngine.Object.FindObjectOfType<SplashController>() is SplashController s && s.isFinished, 3000));
        }

        [Fact]
        public void ServedConfigPutsThePlayerInAnABGroupAndOverridesGoalsUnlessItAsksForANewerApp()
        {
            RunSplash(null);
            string group = RemoteConfigManagerImpl.instance.GetRemoteconfigId();
            Assert.Contains(group, new[] { "GoalsA", "GoalsB" });
            Assert.Equal(group, PlayerManagerImpl.instance.GetCurrentPlayerABTestData().groups[0].groupId);
            Assert.Equal("WinConditionMatchRed", LevelManagerImpl.instance.GetLevelWinConditions("Level_0002")[0].id);

            string dir = Directory.CreateTempSubdirectory("remote-files-").FullName;
            var config = JObject.Parse(File.ReadAllText(Path.Combine(RemoteFileServer.Root, "gameConfig.json")));
            config["version"] = "3";
            config["minVersion"] = "9.0.0";
            config.Remove("abtest");
            File.WriteAllText(Path.Combine(dir, "gameConfig.json"), config.ToString());
            try { RunSplash(dir); }
            finally { Environment.SetEnvironmentVariable("REMOTE_FILES_DIR", null); }

            var forceUpdate = UnityEngine.Object.FindObjectOfType<ForceUpdatePopUpController>();
            Assert.NotNull(forceUpdate);
            forceUpdate.OpenShop();
            Assert.Equal((string)config["androidStoreUrl"], Application.openedURLs.Last());
            Assert.Equal("WinConditionMatchGreen", LevelManagerImpl.instance.GetLevelWinConditions("Level_0002")[0].id);
        }

        [Fact]
        public void TheActiveServedEventStartsWithItsMapsFirstLevelInTheEventScene()
        {
            RunSplash(null);
            var events = RemoteEventManagerImpl.instance;
            var pasta = Assert.Single(events.GetActiveEvents());
            Assert.Equal("EventPastaWeek", pasta.id);

            events.ResetEvent(pasta);
            Assert.Equal(0, PlayerManagerImpl.instance.GetCurrentPlayerEvent(pasta.id).currentStreakLevels);
            SceneManager.LoadScene(7);
            var gameState = Contexts.sharedInstance.gameState;
            Assert.True(Engine.RunUntil(() => gameState.hasCurrentPhase && gameState.currentPhase.id == "WaitForMove", 3000));
            Assert.Equal("Level_0001", LevelManagerImpl.instance.GetCurrentLevelId());
            Assert.Same(pasta, BlackboardImpl.instance.transientData.events.currentEvent);
            // Leaving the scene ends the match, which resets the game's shared contexts for the next test.
            UnityEngine.Object.DestroyImmediate(UnityEngine.Object.FindObjectOfType<EventGameController>().gameObject); Contexts.sharedInstance = new Contexts();
        }
    }
}
