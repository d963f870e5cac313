/*
 * Runs a splash phase that ends only when a minimum time has passed since StartSplash and an
 * outside caller has set isReadyToFinish. While the splash is started, Update adds up frame time
 * and, once it reaches minLoadingTime, tries to finish every frame until both conditions hold.
 * finishActions then shows the welcome pop-up buttons.
 */
using UnityEngine;
using Priravex.Common.UI;

namespace Priravex.BSM
{
public class SplashController : MonoBehaviour
{
		public const string DEFAULT_SPLASH_GAMEMODE = "SplashModeDefault";

		public float minLoadingTime = 3;

		public bool isReadyToFinish;

		public bool isInitialized { get; protected set; }

		public bool isStarted { get; protected set; }

		public bool isFinished { get; protected set; }

		// A reference to the welcome pop-up
		// (needed to activate it on splash screen end)
		public WelcomePopUpController welcomePopUp = null;

		private float currentLoadingTime = 0;

		private bool minTimeCompleted = false;

		private void Update()
		{
				if (isStarted)
				{
						currentLoadingTime += Time.deltaTime;

						// With the default 3, at 60 fps this becomes true after roughly 180
						// frames; from then on a finish is attempted each frame.
						if (currentLoadingTime >= minLoadingTime)
						{
								minTimeCompleted = true;

								TryToFinishSplash();
						}
				}
		}

		protected void OnDestroy()
		{
				FinishSplash();
		}

		public void Init()
		{
		}

		public void StartSplash()
		{
				if (!isStarted && !isFinished)
				{
						minTimeCompleted = false;

						isStarted = true;

						startActions();
				}
		}

		public void FinishSplash()
		{
				// All four flags are required, so calls before the minimum time or before
				// isReadyToFinish is set do nothing, and isFinished makes the finish run once.
				if (isStarted && !isFinished && minTimeCompleted && isReadyToFinish)
				{
						isStarted = false;
						isFinished = true;
						minTimeCompleted = false;

						finishActions();
				}
		}

		protected void startActions()
		{
		}

		protected void finishActions()
		{
				// If the pop-up was set up, open it
				if (welcomePopUp != null)
				{
						welcomePopUp.ShowButtons();
				}
		}

		protected void TryToFinishSplash()
		{
				if (isStarted && !isFinished && isReadyToFinish)
				{
						FinishSplash();
				}
		}
}
}
