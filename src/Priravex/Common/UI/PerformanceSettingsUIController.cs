/*
 * Switches a power-save preference kept in PlayerPrefs, mirrors it on an animator and applies the
 * frame rate and vSync. Refresh reads the stored value and sets the steady-state trigger.
 * ToogleFPS flips the value, plays a change trigger and applies the new rate. LoadControllers
 * fetches the player settings only when SetData has not supplied them.
 */
using UnityEngine;
using UnityEngine.UI;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class PerformanceSettingsUIController : UIController 
	{
		protected PlayerSettingsData data;
        private const string pref_power_save_mode = "pref_power_save_mode";
        public Animator toggleFPS;

        public string fpsHighTrigger = "fpsHigh";
        public string fpsLowTrigger = "fpsLow";
        public string changeToFpsHighTrigger = "fpsHigh";
        public string changeToFpsLowTrigger = "fpsLow";

        #region LoadControllers
        protected override void LoadControllers ()
		{
            if(data == null)
            {
                data = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerSettings();
            }
		}
        #endregion
        
        #region BaseController
        protected override void InitControllers ()
        {
            base.InitControllers ();
			// Invoke finds the method by its string name, so renaming Refresh would silently stop
			// this delayed redraw.
			Invoke("Refresh", 0.3f);
        }
        #endregion
        
        #region Refresh
        public override void Refresh ()
        {
            base. Refresh ();

            // A missing preference reads as 0.
            bool fpsHigh =  PlayerPrefs.GetInt(pref_power_save_mode, 0) == 1;

           if(toggleFPS != null)
            {
                toggleFPS.enabled = true;
                toggleFPS.SetTrigger(fpsHigh? fpsHighTrigger : fpsLowTrigger);
            }
        }
        #endregion
        
        public void SetData(PlayerSettingsData data)
		{
			this.data = data;
		}

        public void ToogleFPS()
        {

            bool fpsHigh = (PlayerPrefs.GetInt(pref_power_save_mode, 0) == 1);
            fpsHigh = !fpsHigh;
            PlayerPrefs.SetInt(pref_power_save_mode, fpsHigh? 1 : 0);
            
            if(toggleFPS != null)
            {
                toggleFPS.enabled = true;
                toggleFPS.SetTrigger(fpsHigh? changeToFpsHighTrigger : changeToFpsLowTrigger);
            }

            // A stored value of 1 sets 30 fps with vSync off; a value of 0 sets 60 fps with vSync
            // on every frame.
            Application.targetFrameRate = fpsHigh? 30  : 60;
            QualitySettings.vSyncCount = fpsHigh? 0 : 1;
        }
	}
}
