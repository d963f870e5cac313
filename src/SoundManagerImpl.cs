/*
 * Wraps the sound engine as a singleton manager: it loads one bank, plays sounds by posting named
 * events, and turns music and effects on or off from the saved player settings. InitActions starts
 * an asynchronous load of "SoundBank". When that load succeeds, the callback posts the start-up
 * events and then raises OnBankLoadSuccess. Every public play method first calls Init(true) if the
 * manager is not yet initialized, and then sends its event name through TriggerSoundEvent.
 */
using System;
using UnityEngine;
using Priravex;
using Priravex.Common;
using Debug = UnityEngine.Debug;

public class SoundManagerImpl : Manager
{
    public static SoundManagerImpl instance { get { return Singleton<SoundManagerImpl>.instance; } }
    /// <summary>
    /// Raised from the bank-load callback only after AudioInitialize has posted the start-up
    /// events; NotifyBankLoadSuccess skips it when there are no listeners.
    /// </summary>
    public static event Action OnBankLoadSuccess;
    public static event Action OnBankLoadFail;
    /// <summary>
    /// Reset to false before each load request and set to true only in the success callback, so it
    /// stays false while a load is pending or after a failure.
    /// </summary>
    public bool IsBankLoaded { get; protected set; }

    public override void Init( bool forceInit = false )
    {
        base.Init( forceInit );
        // Mute state comes from saved player settings; each flag is inverted, so musicEnabled
        // false leads to MuteMusic(true), which posts "MusicOff". If the player data or its
        // settings are null, no mute event is posted.
        var playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
        if( playerData != null && playerData.settings != null )
        {
            Singleton<SoundManagerImpl>.instance.MuteMusic( !playerData.settings.musicEnabled );
            Singleton<SoundManagerImpl>.instance.MuteFx( !playerData.settings.soundEnabled );
        }
    }

    protected override void InitActions( bool forceInit )
    {
        base.InitActions( forceInit );

        IsBankLoaded = false;
        // The delegate runs later, when the load finishes. On AK_Success it marks the bank loaded,
        // posts the start-up events and notifies listeners; on any other result it logs the bank
        // id and result code and raises OnBankLoadFail.
        AkBankManager.LoadBankAsync ("SoundBank", delegate( uint in_bankID, System.IntPtr in_InMemoryBankPtr, AKRESULT in_eLoadResult, uint in_memPoolId, System.Object in_Cookie) {
		if (in_eLoadResult == AKRESULT.AK_Success) {
			Debug.Log("[" + GetType().Name + "] Loaded bank: " + in_bankID);
            IsBankLoaded = true;
                AudioInitialize();

                NotifyBankLoadSuccess();
            }
            else {
                Debug.LogError("[" + GetType().Name + "] Error loading bank: " + in_bankID + " -- " + in_eLoadResult);
                IsBankLoaded = false;

                NotifyBankLoadFail();
            }
        });
    }

    protected void OnDestroy()
    {
        AkBankManager.DoUnloadBanks();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            // Suspends the engine while the app is paused and wakes it when the app resumes.
            AkSoundEngine.Suspend();
        }
        else
        {
            AkSoundEngine.WakeupFromSuspend();
        }
    }

    public void TriggerSoundEvent( string eventName, GameObject gameObject = null )
    {
        // Lazy initialization: a sound requested before Init runs triggers Init(true) first, which
        // also re-applies the mute settings.
        if( !IsInitialized ){
            Init(true);
        }

        if (gameObject == null)
        {
            // The engine needs a game object to post an event on, so a null argument falls back to
            // this manager's own object.
            gameObject = this.gameObject;
        }

		AkSoundEngine.PostEvent( eventName, gameObject );
    }

    public void AudioInitialize()
    {
        if ( !IsInitialized )
        {
            Init ( true );
        }

        var currentPlaceId = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerCurrenPlaceId();
        // The current place's zoneTrigger event is posted before "GameInit", and only when both
        // the place id and the trigger are non-empty.
        if (!string.IsNullOrEmpty(currentPlaceId))
        {
            var placeData = Singleton<Priravex.BSM.DataManagerImpl>.instance.GetPlaceData(currentPlaceId);
            if(placeData != null && !string.IsNullOrEmpty(placeData.zoneTrigger)) {
                TriggerSoundEvent(placeData.zoneTrigger);
            }
        }
        TriggerSoundEvent( "GameInit" );
    }

    public void PlayMusic( string eventName )
    {
        if ( !IsInitialized )
        {
            Init ( true );
        }
        TriggerSoundEvent( eventName );
        
    }

    public void PlayMenuMusic(  )
    {
        if ( !IsInitialized )
        {
            Init ( true );
        }
        TriggerSoundEvent( "GameMenu" );
    }

    public void PlayGamePlayMusic(  )
    {
        if ( !IsInitialized )
        {
            Init ( true );
        }
        TriggerSoundEvent( "GamePlay" );
    }

    public void PlaySound( string eventName )
    {
        if(!IsInitialized)
        {
            Init(true);
        }
        TriggerSoundEvent( eventName );
    }


    public void PlayClickSound ()
    {
        if ( !IsInitialized )
        {
            Init ( true );
        }

        TriggerSoundEvent( "UIButtonForward" );
    }

    public void PlayCloseSound ()
    {
        if ( !IsInitialized )
        {
            Init ( true );
        }

        TriggerSoundEvent( "UIButtonBack" );
    }

    public void PlayUIAppearSound()
    {
        if ( !IsInitialized )
        {
            Init ( true );
        }
        TriggerSoundEvent( "UIPanelAppears" );
    }

    public void PlayUIBuildAppearSound()
    {
        if ( !IsInitialized )
        {
            Init ( true );
        }
        TriggerSoundEvent( "UIPanelBuilds" );
    }

    public void PlayUIDisappearSound()
    {
        if ( !IsInitialized )
        {
            Init ( true );
        }
        TriggerSoundEvent( "UIPanelDisappears" );

    }

    protected void NotifyBankLoadSuccess()
    {
        if (OnBankLoadSuccess != null)
        {
            OnBankLoadSuccess();
        }
    }

    protected void NotifyBankLoadFail()
    {
        if (OnBankLoadFail != null)
        {
            OnBankLoadFail();
        }
    }

    public void MuteMusic( bool mute )
    {
        // Mute the music sound
        if ( mute )
        {
            // Muting posts a "MusicOff" or "MusicOn" event to the engine; no mute state is stored
            // in this class.
            Singleton<SoundManagerImpl>.instance.TriggerSoundEvent( "MusicOff" );
        }
        else
        {
            Singleton<SoundManagerImpl>.instance.TriggerSoundEvent( "MusicOn" );
        }
    }

    public void MuteFx( bool mute )
    {
        // Mute the action sound
        if ( mute )
        {
            Singleton<SoundManagerImpl>.instance.TriggerSoundEvent( "EffectsOff" );
        }
        else
        {
            Singleton<SoundManagerImpl>.instance.TriggerSoundEvent( "EffectsOn" );
        }
    }
}
