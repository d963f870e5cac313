/*
 * Sound and music switches, plus calls that play a sound or music by id.
 */
namespace TelleFen
{
    public interface ISoundService
    {
        bool SoundEnabled { get; set; }
        bool MusicEnabled { get; set; }

        void PlaySound(string soundId);

        void PlayMusic(string musicId);
    }
}
