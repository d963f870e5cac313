/*
 * Shows and changes the music and sound-effect toggles for the current player's settings. The
 * settings object comes from SetData or, if that was not called, from the player manager when
 * controllers load. Refresh runs 0.3 seconds after init and sets each toggle animator to its on or
 * off trigger. A toggle flips the stored flag and mutes or unmutes the matching channel in the
 * sound manager. It then reports the choice to analytics when an analytics manager exists and
 * plays the change trigger for the new value.
 */
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public class SoundSettingsUIController : UIController
    {
        protected PlayerSettingsData data = null;

        // Animators
        public Animator toggleMusic;
        public Animator toggleSFX;

        // Triggers
        public string onTrigger = "on";
        public string offTrigger = "off";
        public string changeToOnTrigger = "on";
        public string changeToOffTrigger = "off";

        protected override void LoadControllers()
        {
            if (data == null)
            {
                // Loaded only when SetData did not already supply a settings object.
                data = PlayerManagerImpl.instance.GetCurrentPlayerSettings();
            }
        }

        protected override void InitControllers()
        {
            base.InitControllers();

            // Delay refresh to next update (when all system is loaded)
            Invoke("Refresh", 0.3f);
        }

        public override void Refresh()
        {
            base.Refresh();

            // Sound
            if (toggleMusic != null)
            {
                toggleMusic.enabled = true;
                toggleMusic.SetTrigger((data.musicEnabled) ? onTrigger : offTrigger);
            }
            if (toggleSFX != null)
            {
                toggleSFX.enabled = true;
                toggleSFX.SetTrigger((data.soundEnabled) ? onTrigger : offTrigger);
            }
        }

        public void SetData(PlayerSettingsData data)
        {
            this.data = data;
        }

        public void ToogleMusic()
        {
            // The trigger below reads the flag after this write, so it matches the new value.
            SaveMusicState(!data.musicEnabled);

            if (toggleMusic != null)
            {
                toggleMusic.enabled = true;
                toggleMusic.SetTrigger((data.musicEnabled) ? changeToOnTrigger : changeToOffTrigger);
            }
        }

        public void ToogleSFX()
        {
            SaveSFXState(!data.soundEnabled);

            if (toggleSFX != null)
            {
                toggleSFX.enabled = true;
                toggleSFX.SetTrigger((data.soundEnabled) ? changeToOnTrigger : changeToOffTrigger);
            }
        }

        // *** PRIVATE METHODS ***

        protected void SaveMusicState(bool state)
        {
            if (data != null)
            {
                data.musicEnabled = state;
                // The mute argument is the inverse of the enabled flag, so enabling music passes
                // false.
                Singleton<SoundManagerImpl>.instance.MuteMusic(!data.musicEnabled);

                var analytics = AnalyticsManagerImpl.instance;
                if (analytics != null)
                {
                    // Reports "ON" or "OFF" with the channel name "MUSIC"; SaveSFXState does the
                    // same with "SFX".
                    analytics.TrackOptions((data.musicEnabled) ? "ON" : "OFF", "MUSIC");
                }
            }
        }

        protected void SaveSFXState(bool state)
        {
            if (data != null)
            {
                data.soundEnabled = state;
                // Skipped along with analytics when no settings object is loaded, since the whole
                // body depends on data.
                Singleton<SoundManagerImpl>.instance.MuteFx(!data.soundEnabled);

                var analytics = AnalyticsManagerImpl.instance;
                if (analytics != null)
                {
                    analytics.TrackOptions((data.soundEnabled) ? "ON" : "OFF", "SFX");
                }
            }
        }
    }
}
