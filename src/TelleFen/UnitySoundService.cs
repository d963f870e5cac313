/*
 * Plays sounds and music through the SoundManagerImpl singleton. One flag for each blocks its
 * calls while off; both flags start on, and null or empty ids are ignored.
 */
namespace TelleFen
{
    /// <summary>
    /// Sound service over SoundManagerImpl: plays sound triggers and music while enabled.
    /// </summary>
    public class UnitySoundService : ISoundService
    {
        /// <summary>
        /// Setting a flag only affects later calls; nothing already playing is stopped here.
        /// </summary>
        public bool SoundEnabled { get; set; } = true;
        public bool MusicEnabled { get; set; } = true;

        public void PlaySound(string soundId)
        {
            if (SoundEnabled && !string.IsNullOrEmpty(soundId))
            {
                SoundManagerImpl.instance.PlaySound(soundId);
            }
        }

        public void PlayMusic(string musicId)
        {
            if (MusicEnabled && !string.IsNullOrEmpty(musicId))
            {
                SoundManagerImpl.instance.PlayMusic(musicId);
            }
        }
    }
}
