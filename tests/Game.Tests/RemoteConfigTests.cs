/*
 * Runs a fresh install's splash against the stub remote files, chosen by the REMOTE_FILES_DIR
 * environment variable. The first test checks the shipped config's A/B group and win-condition
 * override, then serves an edited config that asks for a newer app. The second serves the files
 * with the event's dates moved around today and plays the event's three levels through to its
 * reward and home card. The variable is process-wide, so each test sets it back to null when it is
 * done.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Priravex.BSM.UI;
using Priravex.Common.UI;
using RemoteFiles;

namespace Game.Tests
{
    /// <summary>The game's remote config and events as the host's network serves them (stubs/RemoteFiles).</summary>
    public class RemoteConfigTests
    {
        /// <summary>A fresh install's splash, online, served the files of filesDir (null: the shipped ones).</summary>
        static void RunSplash(string filesDir, int userFirstTime = 0)
        {
            // A null value drops the variable, which serves the shipped files.
            Environment.SetEnvironmentVariable("REMOTE_FILES_DIR", filesDir);
            Start.Splash("remote", userFirstTime, true);
        }

        [Fact]
        public void ServedConfigPutsThePlayerInAnABGroupAndOverridesGoalsUnlessItAsksForANewerApp()
        {
            RunSplash(null);
            string group = RemoteConfigManagerImpl.instance.GetRemoteconfigId();
            // The served config has two groups, so either may come up; the player's A/B data must
            // record the same one.
            Assert.Contains(group, new[] { "GoalsA", "GoalsB" });
            Assert.Equal(group, PlayerManagerImpl.instance.GetCurrentPlayerABTestData().groups[0].groupId);
            // The served goals override Level_0002's first win condition.
            Assert.Equal("WinConditionMatchRed", LevelManagerImpl.instance.GetLevelWinConditions("Level_0002")[0].id);

            // A new temporary directory per run, holding only the edited gameConfig.json.
            string dir = Directory.CreateTempSubdirectory("remote-files-").FullName;
            var config = JObject.Parse(File.ReadAllText(Path.Combine(RemoteFileServer.Root, "gameConfig.json")));
            // The version is read as an integer string and raised by one, so "7" is served as "8";
            // a version that isn't an integer makes int.Parse throw.
            config["version"] = (int.Parse((string)config["version"]) + 1).ToString();
            // A minimum version this high marks the running app as outdated, which is what brings
            // up the force-update pop-up.
            config["minVersion"] = "9.0.0";
            // With no abtest section no group applies, so Level_0002's first win condition is
            // expected as WinConditionMatchGreen instead of the served WinConditionMatchRed.
            config.Remove("abtest");
            File.WriteAllText(Path.Combine(dir, "gameConfig.json"), config.ToString());
            // The finally block clears the variable even when the splash throws.
            try { RunSplash(dir); }
            finally { Environment.SetEnvironmentVariable("REMOTE_FILES_DIR", null); }

            var forceUpdate = UnityEngine.Object.FindObjectOfType<ForceUpdatePopUpController>();
            Assert.NotNull(forceUpdate);
            forceUpdate.OpenShop();
            // OpenShop opens the served config's androidStoreUrl, read here as the last URL the
            // app opened.
            Assert.Equal((string)config["androidStoreUrl"], Application.openedURLs.Last());
            Assert.Equal("WinConditionMatchGreen", LevelManagerImpl.instance.GetLevelWinConditions("Level_0002")[0].id);
        }

        /// <summary>A copy of the served files whose active event runs from yesterday for 30 days (the shipped dates are fixed).</summary>
        static string ServedActiveToday()
        {
            // A new directory per call receives a copy of every served file, subfolders included,
            // at the same relative path.
            string dir = Directory.CreateTempSubdirectory("remote-files-").FullName;
            foreach (var file in Directory.GetFiles(RemoteFileServer.Root, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(dir, Path.GetRelativePath(RemoteFileServer.Root, file));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                // Only the two fixed date strings change: the start becomes yesterday and the end
                // 30 days on, in local time and the same "yyyy-MM-dd HH:mm:ss" form, so the event
                // counts as active now.
                File.WriteAllText(to, File.ReadAllText(file).Replace("2026-12-01 00:00:00", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"))
                    .Replace("2027-12-31 00:00:00", DateTime.Now.AddDays(30).ToString("yyyy-MM-dd HH:mm:ss")));
            }
            return dir;
        }

        [Fact]
        public void TheActiveServedEventsStreakOfThreeLevelsIsPlayedInTheEventSceneToItsEnd_ItsCardThenKeepsItsRewardRow()
        {
            RunSplash(ServedActiveToday(), 1);
            var events = RemoteEventManagerImpl.instance;
            var pasta = Assert.Single(events.GetActiveEvents());
            Assert.Equal("EventPastaWeek", pasta.id);

            // Home, to a player who has won a level (the challenges tab lists events from then), where the event's screen
            // resets it and its level info pop-up plays its next level.
            PlayerManagerImpl.instance.AddLevelCompletedToCurrentPlayer("Level_0001", 500, 3, true);
            Start.Play(2);
            // Resetting the event sets its streak back to 0, so the run starts from the event's
            // first level.
            events.ResetEvent(pasta);
            Assert.Equal(0, PlayerManagerImpl.instance.GetCurrentPlayerEvent(pasta.id).currentStreakLevels);
            // The chained assignment stores the next level both in the blackboard, where the event
            // scene reads it, and in first.
            var first = BlackboardImpl.instance.transientData.events.currentLevel = events.GetEventNextLevelId(pasta);
            MetaGameManagerImpl.instance.CurrentMetaGameGameMode.GoToEventGameplay(first);
            var game = Contexts.sharedInstance.game;
            foreach (var level in new[] { "Level_0001", "Level_0002", "Level_0003" })
            {
                Start.WaitForMove();
                Assert.Equal(level, LevelManagerImpl.instance.GetCurrentLevelId());
                Assert.Same(pasta, BlackboardImpl.instance.transientData.events.currentEvent);
                // Each active win condition gets an update of minus its amount, which completes it
                // and wins the level without playing moves.
                foreach (var condition in game.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.Active)).GetEntities())
                    game.CreateEntity().AddWinConditionUpdate(condition, -condition.amount.value);
                Start.Shown<MessageUIPopUpController>(PopUpType.YouDidIt).Close();
                // Level_0003 ends the streak, so it brings the event-completed pop-up instead of
                // the next-level one.
                if (level != "Level_0003")
                    Start.Shown<EventLevelWinUIPopUpController>(PopUpType.EventLevelWin).PlayLevel();
            }
            float coins = PlayerManagerImpl.instance.GetCurrentPlayerEconomy().softCoins;
            Start.Shown<EventCompletedUIPopUpController>(PopUpType.EventCompleted).Continue();
            Assert.True(PlayerManagerImpl.instance.GetCurrentPlayerEvent(pasta.id).completed);
            // Continue on the completed pop-up grants the event's 100 coins.
            Assert.Equal(coins + 100, PlayerManagerImpl.instance.GetCurrentPlayerEconomy().softCoins);

            // Home, where the challenges tab shows again: the completed event's card keeps one reward row per item of its
            // pack (beside the template) as its timer ticks.
            Start.Shown<RewardUIPopUpController>().Continue();
            // Build index 2 is the home scene that Start.Play(2) loads.
            Assert.True(Engine.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 2, 3000));
            Engine.RunFrames(600);
            // Two children are the card's template plus one row, for a reward pack of one item.
            Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<EventActiveUIController>().Single(card => card.gameObject.activeInHierarchy).rewardContent.childCount);
            Environment.SetEnvironmentVariable("REMOTE_FILES_DIR", null);
        }
    }
}
