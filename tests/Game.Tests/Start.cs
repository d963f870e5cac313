using System;
using System.IO;
using System.Linq;
using Priravex.Common.UI;
using UnityEngine.SceneManagement;

// The tests share the engine and the game's static state: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>How the tests start the game: each on a fresh install (PlayerPrefs in a folder of its own).</summary>
    static class Start
    {
        static void FreshInstall(string name)
        {
            Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid()));
            Engine.Reset();
        }

        /// <summary>A fresh install's splash, until it has finished; online, the device reaches the servers the program
        /// registers (the served config with its events, Neuron).</summary>
        public static void Splash(string name, int userFirstTime, bool online = false)
        {
            FreshInstall(name);
            PlayerPrefs.SetInt("pref_user_first_time", userFirstTime);
            Application.version = "2.0.1";
            Again(online);
        }

        /// <summary>The same install started again: the splash, until it has finished.</summary>
        public static void Again(bool online = false)
        {
            Engine.Reset();
            Contexts.sharedInstance.Reset();
            Host.Scenes.Register();
            if (online) Host.Network.Register();
            SceneManager.LoadScene(0);
            Assert.True(Engine.RunUntil(() => UnityEngine.Object.FindObjectOfType<SplashController>() is SplashController s && s.isFinished, 3000));
        }

        /// <summary>The welcome pop-up's Play, until that scene is loaded.</summary>
        public static void Play(int scene)
        {
            UnityEngine.Object.FindObjectOfType<WelcomePopUpController>().Play();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == scene, 3000));
        }

        /// <summary>The shown pop-up of that class (of that type, if given), once it shows.</summary>
        public static T Shown<T>(PopUpType type = (PopUpType)(-1)) where T : UIPopUpController
        {
            T popUp = null;
            Assert.True(Engine.RunUntil(() => (popUp = UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault(p => p.IsShowed && ((int)type < 0 || p.popUpType == type))) != null, 1200));
            return popUp;
        }

        /// <summary>Frames until the level waits for the player's move.</summary>
        public static void WaitForMove()
        {
            Assert.True(Engine.RunUntil(() => Contexts.sharedInstance.gameState is var state && state.hasCurrentPhase && state.currentPhase.id == "WaitForMove", 3000));
        }

        /// <summary>A shot as the player makes it: pressed above the shooter, dragged to a point of the screen (pixels, as
        /// the board's cells lie there), let go; then two seconds (or the frames given).</summary>
        public static void Shoot(float x, float y, int frames = 120)
        {
            WaitForMove();
            Input.SetMouse(new Vector3(578, 600, 0), true);
            Engine.RunFrames(2);
            Input.SetMouse(new Vector3(x, y, 0), true);
            Engine.RunFrames(2);
            Input.SetMouse(new Vector3(x, y, 0), false);
            Engine.RunFrames(frames);
        }

        /// <summary>The data manager as the splash inits it, from the given game and logic DBs.</summary>
        public static Priravex.BSM.DataManagerImpl Data(string gameDB, string logicDB = "{}")
        {
            Engine.Reset();
            var data = new GameObject("Managers").AddComponent<Priravex.BSM.DataManagerImpl>();
            data.GameDBJson = new TextAsset(gameDB);
            data.LogicDBJson = new TextAsset(logicDB);
            data.Init(true);
            return data;
        }

        /// <summary>The data and player managers as the splash inits them, from the shipped data.</summary>
        public static void Managers(string name)
        {
            FreshInstall(name);
            Data(Resources.Load<TextAsset>("GameDB").text, Resources.Load<TextAsset>("LogicDB").text);
            Singleton<PlayerManagerImpl>.instance.Init(true);
        }
    }
}
