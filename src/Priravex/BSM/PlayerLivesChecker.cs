/*
 * Turns the player's saved life timestamps into countdowns. Refresh either reports the seconds
 * left on infinite lives or ends them, or grants the lives regenerated since the last lost life
 * and reports the time to the next one. Results go out through two static events shared by every
 * instance, with -1 meaning no countdown.
 */
using System;
using UnityEngine;

namespace Priravex.BSM
{
	public class PlayerLivesChecker : PlayerCheckerController
	{
		public static event Action<PlayerData, double> OnPlayerLivesTimerChanged;
		public static event Action<PlayerData, double> OnPlayerInfiniteLivesTimerChanged;
        
	    public PlayerLivesChecker() : base() { }
	    
		protected override void BindEvents()
		{
			base.BindEvents();
			PlayerManagerImpl.OnLivesChanged += HandleOnPlayerLivesChanged;
		}

		protected override void UnBindEvents()
		{
			PlayerManagerImpl.OnLivesChanged -= HandleOnPlayerLivesChanged;
			base.UnBindEvents();
		}

		public override void Refresh()
		{
			if (_data != null && _data.state != null)
			{
				float timeBetweenLivesSeconds = getTimeBetweenLivesInSeconds();
				if (_data.state.hasInfiniteLives)
				{
					var infiniteLivesTimeStamp = getTimeForInfiniteLives();
					// The stamp is a UTC file time; when it is missing, getTimeForInfiniteLives
					// returns the current time, so the difference is not positive and infinite
					// lives are ended.
					var diffInSeconds = (infiniteLivesTimeStamp - DateTime.UtcNow).TotalSeconds;
					if (diffInSeconds > 0)
					{
						NotifyOnPlayerInfiniteLivesTimerChanged(diffInSeconds);
					}
					else
					{
						PlayerManager.instance.EndInfiniteLivestoCurrentPlayer(false);
					}
				}
				else
				{
					var diffInSeconds = getTimePassedFromLastLostLife();
					var remainingTime = timeBetweenLivesSeconds - diffInSeconds;
					if (diffInSeconds > 0)
					{
						// Whole elapsed intervals become lives: 250 s since the last loss with a
						// 100 s interval gives 2.5, so 2 lives are added, and remainingTime is
						// -150, which reports -1. A zero interval gives infinity, which fails the
						// MaxValue check and adds nothing.
						var lives = (float)(diffInSeconds / timeBetweenLivesSeconds);
						if (lives < float.MaxValue)
						{
							var livesAdd = Mathf.FloorToInt(lives);
							if (livesAdd > 0)
							{
								PlayerManager.instance.AddLivesToCurrentPlayer(livesAdd, false, true);	
							}
						}				        
						if (remainingTime > 0 && !_data.state.hasInfiniteLives)
						{
							NotifyOnPlayerLivesTimerChanged(remainingTime);
						}
						else
						{
							NotifyOnPlayerLivesTimerChanged(-1);
						}
					}
					else
					{
						NotifyOnPlayerLivesTimerChanged(-1);
					}
				}
			}
		}
		
		protected double getTimePassedFromLastLostLife()
		{
			// -1 means no recorded loss, which makes Refresh report -1. The stamp is read as a
			// local-time file time and compared with the local now.
			double diffSeconds = -1;
			if(_data != null && _data.state != null && _data.state.lastLostLiveTimeStamp > 0)
			{
				diffSeconds = (DateTime.Now - DateTime.FromFileTime(_data.state.lastLostLiveTimeStamp)).TotalSeconds;
			}
			return diffSeconds;
		}
		
		protected DateTime getTimeForInfiniteLives()
		{
			var infiniteLivesTimeStamp = DateTime.UtcNow;
			if(_data != null && _data.state != null && _data.state.infiniteLivesTimeStamp > 0)
			{
				infiniteLivesTimeStamp = DateTime.FromFileTimeUtc((long) _data.state.infiniteLivesTimeStamp);
			}
			return infiniteLivesTimeStamp;
		}
		
		protected int getTimeBetweenLivesInSeconds()
		{
			return _data.state.timeBetweenLives;
		}
		
		protected virtual void NotifyOnPlayerLivesTimerChanged(double newTime)
		{            
			if (OnPlayerLivesTimerChanged != null)
			{
				OnPlayerLivesTimerChanged(_data, newTime);
			}
		}

		protected virtual void NotifyOnPlayerInfiniteLivesTimerChanged(double newTime)
		{
			if (OnPlayerInfiniteLivesTimerChanged!=null)
			{
				OnPlayerInfiniteLivesTimerChanged(_data, newTime);
			}
		}

		protected override void HandleOnPlayerDataChanged(PlayerData playerData, bool syncRemote)
		{
		    _data = playerData;
        }

		/// <summary>
		/// Unlike HandleOnPlayerDataChanged, which only stores the data, a lives change recomputes
		/// the timers at once.
		/// </summary>
		protected virtual void HandleOnPlayerLivesChanged(PlayerData playerData, int lives)
		{
		    _data = playerData;
		    Refresh();
		}
	}
}
