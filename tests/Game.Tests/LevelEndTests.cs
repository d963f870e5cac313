using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Priravex.BSM.UI;
using Priravex.Common.UI;
using RemoteFiles;
using UnityEngine.SceneManagement;
using static Game.Tests.Start;

namespace Game.Tests
{
    public class LevelEndTests : IDisposable
    {
        /// <summary>A level left running (by this test or an earlier one) ends as leaving its scene ends it.</summary>
        public void Dispose()
        {
            if (UnityEngine.Object.FindObjectOfType<GameController>() is GameController running)
            {
                running.FinishGame();
                running.CleanAll();
            }
        }

        static GameStateContext gameState => global::Contexts.sharedInstance.gameState;
        static GameContext game => global::Contexts.sharedInstance.game;
        static PlayerManagerImpl player => PlayerManagerImpl.instance;

        /// <summary>A device online from the splash on: a first-time player goes straight into Level_0001, any other home.
        /// With savedPlayer, the device was started before and holds the player the game saved then, as that edit changed
        /// it (levels won, coins).</summary>
        void Start(bool firstTime, Action<JObject> savedPlayer = null)
        {
            Dispose();
            Game.Tests.Start.Splash("levelend", firstTime ? 0 : 1, true);
            if (savedPlayer != null)
            {
                var data = JObject.Parse(PlayerPrefs.GetString("PlayerLocal_data"));
                savedPlayer(data);
                PlayerPrefs.SetString("PlayerLocal_data", data.ToString());
                Game.Tests.Start.Again(true);
            }
            Game.Tests.Start.Play(firstTime ? 3 : 2);
        }

        /// <summary>The home screen's Play once it is up (four seconds), then the level info's: the player's current level
        /// starts.</summary>
        static void PlayFromHome(Action<LevelInfoUIPopUpController> pick = null)
        {
            Engine.RunFrames(240);
            UnityEngine.Object.FindObjectOfType<HomeUIController>().Play();
            var levelInfo = Shown<LevelInfoUIPopUpController>();
            pick?.Invoke(levelInfo);
            levelInfo.PlayLevel();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 3, 3000));
            WaitForMove();
        }

        /// <summary>A shot let go while the goals pop-up is up, before the game waits for a move, is not taken: no move is
        /// spent and no bubble lands (it used to land unmatched, the move spent).</summary>
        [Fact]
        public void AShotBeforeTheGameWaitsForAMoveIsNotTaken()
        {
            Start(true);
            Assert.True(Engine.RunUntil(() => gameState.hasCurrentPhase && gameState.currentPhase.id == "ShowGoals", 3000));
            var tiles = game.GetGroup(GameMatcher.AllOf(GameMatcher.Tile, GameMatcher.BoardElement));
            int moves = gameState.moves.count, count = tiles.count;
            Input.SetMouse(new Vector3(578, 600, 0), true);
            Engine.RunFrames(2);
            Input.SetMouse(new Vector3(403, 1545, 0), true);
            Engine.RunFrames(2);
            Input.SetMouse(new Vector3(403, 1545, 0), false);
            Engine.RunFrames(120);
            Assert.Equal(moves, gameState.moves.count);
            Assert.Equal(count, tiles.count);
        }

        /// <summary>A drag on the board while the pause pop-up is open is the pop-up's (Unity's UI takes the press): no shot
        /// (it used to fire, a move spent).</summary>
        [Fact]
        public void ADragBehindThePausePopUpIsNotAShot()
        {
            Start(true);
            WaitForMove();
            UnityEngine.Object.FindObjectOfType<HUDUIController>().ShowPause();
            Shown<PauseUIPopUpController>();
            Shoot(403, 1545);
            Assert.Equal(5, gameState.moves.count);
        }

        /// <summary>Level_0001 (row 1 Blue Blue Red Red Yellow, a red shooter): a red beside the two blues, then one beside
        /// the two reds: three reds match, the level is won.</summary>
        static void WinLevel1()
        {
            Shoot(403, 1545);
            Shoot(814, 1545);
        }

        /// <summary>Level_0001 won with its fifth and last move: four reds away from the two reds, then one beside the two
        /// of row 4 that matches them (no wait after it: "you did it" soon gives way to party time).</summary>
        static void WinLevel1OnItsLastMove()
        {
            foreach (var (x, y) in new[] { (403, 1545), (677, 1308), (266, 1545), (540, 1308) })
                Shoot(x, y);
            Shoot(814, 1545, 2);
        }

        /// <summary>Level_0001's five moves, each red landing away from the two reds: no match, the moves run out.</summary>
        static void LoseLevel1()
        {
            foreach (var (x, y) in new[] { (403, 1545), (746, 1427), (266, 1545), (814, 1308), (540, 1308) })
                Shoot(x, y);
        }

        [Fact]
        public void WonLevelShowsYouDidItTracksTheWinSavesTheStarsItsScoreEarnsAndTheNextLevelStartsAtZero()
        {
            Start(true);
            int events = DeltaDNA.DDNA.Instance.RecordedEvents.Count;

            WinLevel1OnItsLastMove();
            var youDidIt = Shown<MessageUIPopUpController>(PopUpType.YouDidIt);
            var result = Shown<WinLevelUIPopUpController>();
            Assert.False(youDidIt.IsShowed);
            // Its five shots, each a move used.
            Assert.Equal(5, DeltaDNA.DDNA.Instance.RecordedEvents.Skip(events).Single(e => e.Name == "missionCompleted").Parameters["userMoves"]);
            var level = player.GetPlayerLevelData(player.currentPlayerId, "Level_0001");
            Assert.True(level.isCompleted);
            float score = ScoreManagerImpl.instance.CurrentScore;
            Assert.True(score > 0);
            // With no move left, party time's clearing of the board has fallen before the result opened: nothing scores
            // after it, and the saved score is the one the HUD and the result show (it was less).
            Engine.RunFrames(240);
            Assert.Equal(score, ScoreManagerImpl.instance.CurrentScore);
            Assert.Equal(score, level.score);
            Assert.Equal(new[] { 100, 200, 300 }.Count(threshold => score >= threshold), level.stars);
            Assert.Equal("Level_0002", player.GetCurrentPlayerCurrentLevelId());

            result.Continue();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 2, 3000));
            events = DeltaDNA.DDNA.Instance.RecordedEvents.Count;
            // The level info shows the goal's amount before the level is loaded.
            PlayFromHome(levelInfo =>
            {
                var goal = levelInfo.GetComponentInChildren<WinConditionUIController>();
                Assert.True(goal.Data.amount > 0);
                Assert.Equal(goal.Data.amount, goal.CurrentAmount);
            });
            Assert.Equal("Level_0002", LevelManagerImpl.instance.GetCurrentLevelId());
            Assert.Equal(0f, ScoreManagerImpl.instance.CurrentScore);
            var started = DeltaDNA.DDNA.Instance.RecordedEvents.Skip(events).Single(e => e.Name == "missionStarted");
            Assert.Equal("NONE", started.Parameters["boosterUsed"]);
            Assert.Equal("2.0.1", started.Parameters["clientVersion"]);
        }

        [Fact]
        public void LevelLostOnMovesOffersMovesForCoinsAndPlayGoesOnWithThem()
        {
            Start(true);
            float coins = player.GetCurrentPlayerEconomy().softCoins;

            LoseLevel1();
            Shown<ContinueLoseUIPopUpController>().Retry();
            Assert.Equal(coins - 100, player.GetCurrentPlayerEconomy().softCoins);
            WaitForMove();
            Assert.Equal(5, gameState.moves.count);
            Assert.True(Engine.RunUntil(() => game.shooterEntity.shooterInventory.inventory.Count > 0, 120));

            // A red beside the two reds and the red under them: they match, the level is won.
            Shoot(814, 1545);
            Shown<WinLevelUIPopUpController>();
        }

        [Fact]
        public void ContinueOfferWithTooFewCoinsBuysNothingAndDeclinedTheLevelIsLostWithALifeThenPlaysAgain()
        {
            Start(true, saved => saved["economy"]["softCoins"] = 50);
            int lives = player.GetCurrentPlayerState().lives;

            LoseLevel1();
            var offer = Shown<ContinueLoseUIPopUpController>();
            offer.Retry();
            Shown<NotEnoughCoinsUIPopUpController>().Close();
            Assert.Equal(50, player.GetCurrentPlayerEconomy().softCoins);
            Assert.Equal(0, gameState.moves.count);
            offer.Continue();
            var lost = Shown<LevelInfoUIPopUpController>(PopUpType.LoseLevel);
            Assert.Equal(lives - 1, player.GetCurrentPlayerState().lives);
            Assert.Equal("Lose", DeltaDNA.DDNA.Instance.RecordedEvents.Last(e => e.Name == "missionFailed").Parameters["terminationReason"]);

            // Played again from the lost level's pop-up: the level starts over with its moves.
            lost.PlayLevel();
            WaitForMove();
            Assert.Equal(5, gameState.moves.count);
        }

        [Fact]
        public void EventLevelLostOnMovesOffersARestartForCoins()
        {
            // The event opens to a player who has won a level.
            Start(true);
            WinLevel1();
            Shown<WinLevelUIPopUpController>().Continue();
            float coins = player.GetCurrentPlayerEconomy().softCoins;
            Shown<EventActiveUIPopUpController>().Close();
            Shown<EventScreenUIController>().Play();
            Shown<EventLevelInfoUIPopUpController>().PlayLevel();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 7, 3000));

            LoseLevel1();
            Shown<EventContinueLoseUIPopUpController>().buyButtonUIController.Purchase();
            Assert.Equal(coins - 100, player.GetCurrentPlayerEconomy().softCoins);
            Assert.True(Engine.RunUntil(() => gameState.hasMoves && gameState.moves.count == 5, 600));
        }

        [Fact]
        public void ExplosiveBoosterPickedBeforeALevelTurnsFiveOfItsBubblesExplosive()
        {
            // 21 won levels open the explosive booster (as the next test's 13 open the moves booster); Level_0022 is
            // next, with one explosive bubble of its own, and gives the booster (its bT lists it): none is spent.
            Start(false, saved => { saved["gameVersion"] = ""; Won(21)(saved); });
            PlayFromHome(levelInfo => UnityEngine.Object.FindObjectsOfType<BoosterUIController>().Single(b => b.boosterId == "Booster5Explosives").Select());

            Assert.Equal("Level_0022", LevelManagerImpl.instance.GetCurrentLevelId());
            Assert.True(Engine.RunUntil(() => game.GetGroup(GameMatcher.Tile).GetEntities().Count(t => t.tile.type == TileType.Explosive && t.hasBoardPosition) == 1 + 5, 180));
            Assert.Equal(1, player.GetPlayerBooster(player.currentPlayerId, "Booster5Explosives").amount);
        }

        [Fact]
        public void DailyChallengeFromTheHomesInfiniteModeWonThreeTimesGivesItsRewardThenGoesHome()
        {
            // A player who has won 19 levels: the daily challenge is open.
            Start(false, Won(19));
            Engine.RunFrames(240);
            // The challenge's levels are picked at random from the won ones: these are three of the simple ones.
            UnityEngine.Random.InitState(1);
            UnityEngine.Object.FindObjectOfType<HomeUIController>().PlayInfinite();
            Shown<UIPopUpController>(PopUpType.InfiniteMode).GetComponentInChildren<DailyChallengeScreenUIController>().Play();
            Shown<DailyChallengeLevelInfoUIPopUpController>().GetComponentInChildren<DailyChallengeButtonUIController>().FreePlay();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 5, 3000));

            for (int won = 1; won <= 3; won++)
            {
                WaitForMove();
                foreach (var condition in game.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.Active)).GetEntities())
                    game.CreateEntity().AddWinConditionUpdate(condition, -condition.amount.value);
                if (won < 3) Shown<InfiniteLevelWinUIPopUpController>().PlayLevel();
            }
            // The streak's reward, and once it is closed the challenge's end, which goes home.
            Shown<DailyChallengeStreakCompletedUIPopUpController>().Continue();
            Shown<RewardUIPopUpController>(PopUpType.RewardCollectSimple).Close();
            Shown<DailyChallengeCompletedUIPopUpController>().Continue();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 2, 3000));
        }

        [Fact]
        public void BoosterPickedBeforeALevelIsShownAppliedAndSpent_HudPowerUpFiresOnceThenNoneIsLeft()
        {
            // A player who has won 13 levels, saved before the app stamped its version: at start the updater's control
            // check rebuilds the player from them, and its rule opens the moves booster at 12 won levels and the
            // explosive power-up at 8 (a new player has both locked). Level_0014 gives neither for free.
            Start(false, saved => { saved["gameVersion"] = ""; Won(13)(saved); });
            PlayFromHome(levelInfo => UnityEngine.Object.FindObjectsOfType<BoosterUIController>().Single(b => b.boosterId == "BoosterAdd5Moves").Select());

            Assert.Equal("Level_0014", LevelManagerImpl.instance.GetCurrentLevelId());
            Shown<UIPopUpController>(PopUpType.BoosterMovesShow);
            Assert.True(Engine.RunUntil(() => gameState.moves.count == 5 + 5, 120));
            Assert.Equal(0, player.GetPlayerBooster(player.currentPlayerId, "BoosterAdd5Moves").amount);

            var inventory = game.shooterEntity.shooterInventory.inventory;
            foreach (var slot in UnityEngine.Object.FindObjectsOfType<PowerUpUIController>()) slot.ActivatePowerUp();
            Engine.RunFrames(2);
            Assert.Equal("TileExplosivePowerUp", inventory[0].tile.id);
            Shoot(540, 1545);
            Assert.Equal(0, player.GetPlayerPowerUp(player.currentPlayerId, "ExplosivePowerUp").amount);

            WaitForMove();
            foreach (var slot in UnityEngine.Object.FindObjectsOfType<PowerUpUIController>()) slot.ActivatePowerUp();
            Engine.RunFrames(2);
            Assert.DoesNotContain(inventory, t => t.isPowerUpTile);
        }

        /// <summary>A saved player who has won Level_0001 up to the given level (3 stars and 300 points each, but where named).</summary>
        static Action<JObject> Won(int last, params (int level, int stars)[] others) => saved =>
        {
            saved["levels"] = new JArray(Enumerable.Range(1, last).Select(n => new JObject
            {
                ["playerId"] = saved["id"], ["levelId"] = "Level_" + n.ToString("0000"), ["score"] = 300,
                ["stars"] = others.Where(o => o.level == n).Select(o => o.stars).DefaultIfEmpty(3).First(), ["isCompleted"] = true, ["timesPlayed"] = 1,
            }));
            saved["progression"]["lastCompleteLevel"] = saved["levels"].Last.DeepClone();
            saved["progression"]["currentLevelId"] = "Level_" + (last + 1).ToString("0000");
        };

        /// <summary>Level_0038: its two rescue tiles turn into Spaghetti's where they hang, under the two reds of row 1; three reds
        /// matched free them, they fall to the collector and meet the level's goal.</summary>
        [Fact]
        public void RescueTilesTurnIntoTheirRecipesTileAndFallingToTheCollectorWinTheLevel()
        {
            Start(false, Won(37));
            PlayFromHome();
            var rescue = game.GetGroup(GameMatcher.RescueTile).GetEntities();
            Assert.Equal(new[] { "TileRescueSpaghetti", "TileRescueSpaghetti" }, rescue.Select(t => t.tile.id));
            Assert.All(rescue, t => Assert.Equal(t.attached.entity.position.value, ((Component)t.view.instance).transform.position));

            Shoot(403, 1545);
            Shown<WinLevelUIPopUpController>();
            Assert.True(player.GetPlayerLevelData(player.currentPlayerId, "Level_0038").isCompleted);
        }

        /// <summary>The three-stars event of a player who has won 36 levels (Level_0010 below three stars, the first band's pick):
        /// a level played from its screen and beaten brings the player back to that screen, the level ticked.</summary>
        [Fact]
        public void ABeatenThreeStarsEventLevelBringsThePlayerBackToTheEventsScreen()
        {
            Start(false, Won(36, (10, 2)));
            Engine.RunFrames(240);
            UnityEngine.Object.FindObjectOfType<MainMenuButtonsUIController>().OpenChallenge();
            Engine.RunFrames(60);
            UnityEngine.Object.FindObjectOfType<EventStarsUIController>().Play();
            Engine.RunFrames(60);
            var row = UnityEngine.Object.FindObjectsOfType<EventOfflineElementUIController>().Single(r => r.levelName.text == "Level 10");
            Assert.Equal(3, PlayerManagerImpl.instance.GetCurrentPlayerThreeStarsEvent().selectedLevels.Count);

            row.PlayLevel();
            Shown<LevelInfoUIPopUpController>().PlayLevel();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 3, 3000));
            Shoot(540, 1545);
            Shown<WinLevelUIPopUpController>().Continue();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 2, 3000));

            Assert.True(Engine.RunUntil(() => UnityEngine.Object.FindObjectOfType<ThreeStarsScreenUIController>() is ThreeStarsScreenUIController s && s.gameObject.activeInHierarchy, 600));
            Assert.True(PlayerManagerImpl.instance.GetCurrentPlayerThreeStarsEvent().selectedLevels.Single(l => l.levelId == "Level_0010").beat);
        }

        /// <summary>The three-stars event served to unlock at level 21, to a player who has won 20 levels (Level_0010 below three
        /// stars): the event picks its levels from the player's twenty and its screen lists Level 10.</summary>
        [Fact]
        public void AThreeStarsEventServedToAPlayerWithTwentyLevelsPicksItsLevelsFromThem()
        {
            string dir = Directory.CreateTempSubdirectory("remote-files-").FullName;
            foreach (var file in Directory.GetFiles(RemoteFileServer.Root, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(dir, Path.GetRelativePath(RemoteFileServer.Root, file));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.WriteAllText(to, File.ReadAllText(file).Replace("\"seL\": 37", "\"seL\": 21"));
            }
            Environment.SetEnvironmentVariable("REMOTE_FILES_DIR", dir);
            try
            {
                Start(false, Won(20, (10, 2)));
                Engine.RunFrames(240);
                UnityEngine.Object.FindObjectOfType<MainMenuButtonsUIController>().OpenChallenge();
                Engine.RunFrames(60);
                UnityEngine.Object.FindObjectOfType<EventStarsUIController>().Play();
                Engine.RunFrames(60);

                Assert.Equal(3, PlayerManagerImpl.instance.GetCurrentPlayerThreeStarsEvent().selectedLevels.Count);
                Assert.Contains(UnityEngine.Object.FindObjectsOfType<EventOfflineElementUIController>(), r => r.levelName.text == "Level 10");
            }
            finally
            {
                Environment.SetEnvironmentVariable("REMOTE_FILES_DIR", null);
            }
        }

        [Fact]
        public void PartyTimeEndsWithItsLastBallWhenItsBallsWinMoreMoves()
        {
            // Level_0003 won at once: twenty party-time balls, and the board's moves tiles they clear give moves back.
            Start(false, Won(2));
            PlayFromHome();
            foreach (var condition in game.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.Active)).GetEntities())
                game.CreateEntity().AddWinConditionUpdate(condition, -condition.amount.value);

            Shown<WinLevelUIPopUpController>();
        }

        /// <summary>Level_0001's goal is three reds: four matched leave -1 to match, and the HUD shows 0 (not the goal again).</summary>
        [Fact]
        public void AGoalOverCompletedCountsDownToItsEndInTheHud()
        {
            Start(true);
            WaitForMove();
            var goal = UnityEngine.Object.FindObjectOfType<HUDUIController>().GetComponentInChildren<WinConditionUIController>();
            Shoot(746, 1427);
            Shoot(800, 1000);
            Assert.Equal(-1, game.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.Active)).GetEntities().Single().amount.value);
            Assert.Equal(0, goal.CurrentAmount);
        }

        [Fact]
        public void MovesLeftAtTheWinArePartyTimeShotsThatClearTheBoardAndScore()
        {
            Start(true);

            WinLevel1();
            Shown<MessageUIPopUpController>(PopUpType.PartyTime);
            Assert.Equal(3, gameState.moves.count);
            float score = ScoreManagerImpl.instance.CurrentScore;
            // A ball flies from the shooter up to the board's lowest row before it goes (on screen).
            var balls = game.GetGroup(GameMatcher.AllOf(GameMatcher.PartyTimeTile, GameMatcher.LifeTime));
            Assert.True(Engine.RunUntil(() => balls.count > 0, 600));
            var ball = balls.GetEntities()[0];
            float lowestRow = game.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.Position)).GetEntities().Min(c => Camera.main.WorldToScreenPoint(c.position.value).y), highest = 0;
            Engine.RunUntil(() =>
            {
                if (ball.hasView) highest = Math.Max(highest, Camera.main.WorldToScreenPoint(((Component)ball.view.instance).transform.position).y);
                return !ball.hasLifeTime;
            }, 600);
            Assert.True(highest >= lowestRow);

            Shown<WinLevelUIPopUpController>();
            Assert.Equal(0, gameState.moves.count);
            Assert.True(ScoreManagerImpl.instance.CurrentScore >= score + 300);
            Assert.DoesNotContain(game.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.Attached)).GetEntities(), c => c.attached.entity != null && !c.attached.entity.isDestroyed);
        }

        [Fact]
        public void LevelPlayedFillsTheMissionsOfItsBubblesAndTheClaimedOneOpensTheBigChest()
        {
            Start(true);

            WinLevel1();
            Shown<WinLevelUIPopUpController>().Continue();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 2, 3000));
            var missions = player.GetCurrentPlayerAllActiveMetaMissions();
            Assert.True(missions.Single(m => m.id == "Collect_Any_10").tokenProgression >= 10);
            Assert.InRange(missions.Single(m => m.id == "Collect_Red_20").tokenProgression, 4, 19);

            Engine.RunFrames(240);
            UnityEngine.Object.FindObjectOfType<MetaMissionUIButtonController>().ShowMissions();
            Shown<MissionUIPopUpController>();
            UnityEngine.Object.FindObjectsOfType<MissionUIController>().Single(c => c.progressionText.text == "10/10").ClaimReward();
            Shown<OpenRewardUIPopUpController>();
            Assert.Equal("Silver", player.GetCurrentPlayerState().missionBigChest);
        }

        /// <summary>The daily challenge's second play of the day costs 100 coins: a player who has just 100 pays them and
        /// plays (the play was refused, as too few coins).</summary>
        [Fact]
        public void DailyChallengePaidWithJustItsPriceInCoinsStarts()
        {
            Start(false, saved => { Won(19)(saved); saved["economy"]["softCoins"] = 100; });
            Engine.RunFrames(240);
            player.GetCurrentPlayerDailyChallengeData().timesPlayed = 1;
            UnityEngine.Random.InitState(1);
            UnityEngine.Object.FindObjectOfType<HomeUIController>().PlayInfinite();
            Shown<UIPopUpController>(PopUpType.InfiniteMode).GetComponentInChildren<DailyChallengeScreenUIController>().Play();
            Shown<DailyChallengeLevelInfoUIPopUpController>().GetComponentInChildren<DailyChallengeButtonUIController>().PayPlay();

            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 5, 3000));
            Assert.Equal(0, player.GetCurrentPlayerEconomy().softCoins);
        }

        /// <summary>A new player who lost Level_0001 holds it as the only, unfinished level. Saved before the app stamped
        /// its version, started again: the updater's check at start keeps it as the current level (no level before it is
        /// the last one won), and Play starts it.</summary>
        [Fact]
        public void ANewPlayerWhoLostTheFirstLevelStartsTheGameAgainAndPlaysItAgain()
        {
            Start(true);
            LoseLevel1();
            Shown<ContinueLoseUIPopUpController>().Continue();
            Shown<LevelInfoUIPopUpController>(PopUpType.LoseLevel);
            Dispose();
            var saved = JObject.Parse(PlayerPrefs.GetString("PlayerLocal_data"));
            saved["gameVersion"] = "";
            PlayerPrefs.SetString("PlayerLocal_data", saved.ToString());

            Game.Tests.Start.Again(true);
            Assert.Empty(Engine.errors);
            Assert.Equal("2.0.1", player.GetCurrentPlayerVersionString());
            Game.Tests.Start.Play(3);
            Assert.Equal("Level_0001", LevelManagerImpl.instance.GetCurrentLevelId());
        }

        /// <summary>A level played again from its lost pop-up shows its goals pop-up for its time again (it used to close on
        /// its first frame, as its countdown had run out on the first play).</summary>
        [Fact]
        public void ALevelPlayedAgainShowsItsGoalsForTheirTime()
        {
            Start(true);
            var goals = Shown<GoalsUIPopUpController>();
            LoseLevel1();
            Shown<ContinueLoseUIPopUpController>().Continue();
            Shown<LevelInfoUIPopUpController>(PopUpType.LoseLevel).PlayLevel();
            Assert.Same(goals, Shown<GoalsUIPopUpController>());
            Engine.RunFrames(60);
            Assert.True(goals.IsShowed);
        }
    }
}
