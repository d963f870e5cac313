using System;
using System.IO;
using Priravex.BSM;
using Priravex.Common.UI;
using TelleFen;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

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

        /// <summary>The data and player managers as the splash inits them, from the shipped data.</summary>
        public static Priravex.BSM.DataManagerImpl Managers(string name)
        {
            FreshInstall(name);
            var data = new GameObject("Managers").AddComponent<Priravex.BSM.DataManagerImpl>();
            data.GameDBJson = Resources.Load<TextAsset>("GameDB");
            data.LogicDBJson = Resources.Load<TextAsset>("LogicDB");
            data.Init(true);
            Singleton<PlayerManagerImpl>.instance.Init(true);
            return data;
        }
    }
}
