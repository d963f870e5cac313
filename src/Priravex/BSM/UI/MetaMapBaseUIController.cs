/*
 * Draws one level node on the meta map. The node switches between locked, available and completed
 * content and sets the number's colour gradient from its data state. Level transitions are
 * signalled through PlayerPrefs: CheckTransitions compares the stored level ids with this node's
 * level. On a match it starts a delayed coroutine that fires the animator trigger and advances the
 * state. The animator is disabled at init and enabled only just before a trigger, so it stays idle
 * until a transition happens. Select forwards the node's data through the static OnBaseSelected
 * event.
 */
using System;
using System.Collections;
using Priravex.Common.UI;
using TMPro;
using UnityEngine;

namespace Priravex.BSM.UI
{
	public class MetaMapBaseUIController : UIController
	{
		public TextMeshProUGUI number;
		public TMP_ColorGradient completedTextGradient;
		public TMP_ColorGradient availableTextGradient;
		public TMP_ColorGradient lockedTextGradient;
		public Animator animator;
		public string gettingAvailableTrigger;
		public string gettingCompletedTrigger;

		/// <summary>
		/// In seconds. The available transition waits twice this value and the complete transition
		/// waits once.
		/// </summary>
		public float delayToShowTransitions = 1;
		public Transform lockedContent;
		public Transform availableContent;
		public Transform completedContent;

		protected MetaMapBaseUIData _data;

		public static event Action<MetaMapBaseUIData> OnBaseSelected;



		protected override void InitControllers ()
		{
			base.InitControllers ();
			if (animator != null) {
				animator.enabled = false;
			}
			Refresh ();
		}


		/// <summary>
		/// Two mappings run from the same state. Content: Locked and GettingAvailable show the
		/// locked root, Available and GettingComplete show the available root, Complete shows the
		/// completed root, and any other state shows the locked root. Gradient: the Getting states
		/// already take the colour of their target state. A state missing from the second switch
		/// keeps its previous gradient.
		/// </summary>
		public override void Refresh ()
		{
			base.Refresh ();
			if (_data != null) {
				// Every root is hidden first, so exactly one root ends up visible when it is
				// assigned.
				hideContents ();
				switch (_data.state) {
				case ContentState.Locked:
				case ContentState.GettingAvailable:
					if (lockedContent != null) {
						lockedContent.gameObject.SetActive (true);
					}
					break;
				case ContentState.Available:
				case ContentState.GettingComplete:
					if (availableContent != null) {
						availableContent.gameObject.SetActive (true);
					}
					break;
				case ContentState.Complete:
					if (completedContent != null) {
						completedContent.gameObject.SetActive (true);
					}
					break;
				default:
					if (lockedContent != null) {
						lockedContent.gameObject.SetActive (true);
					}
					break;
				}

				if (number != null) {
					number.text = getLevelNumber (_data.levelIndex);
					switch (_data.state) {
					case ContentState.Locked:
					case ContentState.Unavailable:
						number.colorGradientPreset = lockedTextGradient;
						break;
					case ContentState.GettingAvailable:
					case ContentState.Available:
						number.colorGradientPreset = availableTextGradient;
						break;
					case ContentState.GettingComplete:
					case ContentState.Complete:
						number.colorGradientPreset = completedTextGradient;
						break;
					}
				}
			} else if (lockedContent != null) {
				lockedContent.gameObject.SetActive (true);
			}
		}

		public void PlayClickSound ()
		{
			Singleton<SoundManagerImpl>.instance.PlayClickSound ();
		}

		#region Class Behaviour

		/// <summary>
		/// Reports the interaction with the active scene name as the screen, this game object's
		/// name as the element, and "Button" as the category.
		/// </summary>
		public void TrackUIButtonInteraction (String action)
		{
			if (Singleton<AnalyticsManagerImpl>.instance != null) {
				string screen = UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name;
				string element_name = gameObject.name;
				string element_category = "Button";
				Singleton<AnalyticsManagerImpl>.instance.TrackUIInteraction (action, screen, element_name, element_category);
			}
		}

		/// <summary>
		/// Needs _data to be set. Both keys are checked separately, so one node can start both
		/// coroutines. A missing key returns null, which IsNullOrEmpty catches.
		/// </summary>
		public void CheckTransitions ()
		{
			string levelAvailable = PlayerPrefs.GetString ("sagaLevelAvailable", null);
			if (!string.IsNullOrEmpty (levelAvailable) && _data.mapLevel.levelId.Equals(levelAvailable)) {
				StartCoroutine(playTransitionAnimation(ContentState.GettingAvailable));
			}
			string levelCompleted = PlayerPrefs.GetString ("sagaLevelCompleted", null);
			if (!string.IsNullOrEmpty (levelCompleted) && _data.mapLevel.levelId.Equals(levelCompleted)) {
				StartCoroutine(playTransitionAnimation(ContentState.GettingComplete));
			}
		}

		/// <summary>
		/// Unlike the coroutine path, this calls Refresh, so the completed content appears at once.
		/// </summary>
		public void SetCompleted ()
		{
			if (!string.IsNullOrEmpty (gettingCompletedTrigger)) {
				animator.enabled = true;
				animator.SetTrigger (gettingCompletedTrigger);
			}
			_data.state = ContentState.Complete;
			Refresh();
		}

		public void SetData (MetaMapBaseUIData data)
		{
			_data = data;
		}

		public void Select ()
		{
			if (OnBaseSelected != null) {
				OnBaseSelected.Invoke (_data);
			}
		}

		/// <summary>
		/// With the default delay of 1, GettingAvailable waits 2 seconds and GettingComplete waits
		/// 1 before the trigger. The state is changed without calling Refresh, so the shown content
		/// stays as it was until something else refreshes. With no animator, nothing changes.
		/// </summary>
		protected IEnumerator playTransitionAnimation (ContentState state)
		{
			if (animator != null) {
				switch (state) {
				case ContentState.GettingAvailable:
					yield return new WaitForSeconds (delayToShowTransitions * 2);
					if (!string.IsNullOrEmpty (gettingAvailableTrigger)) {
						animator.enabled = true;
						animator.SetTrigger (gettingAvailableTrigger);
					}
					_data.state = ContentState.Available;
					break;
				case ContentState.GettingComplete:
					yield return new WaitForSeconds (delayToShowTransitions);
					if (!string.IsNullOrEmpty (gettingCompletedTrigger)) {
						animator.enabled = true;
						animator.SetTrigger (gettingCompletedTrigger);
					}
					_data.state = ContentState.Complete;
					break;
				}
			}
			yield return null;
		}

		protected void hideContents ()
		{
			if (lockedContent != null) {
				lockedContent.gameObject.SetActive (false);
			}
			if (availableContent != null) {
				availableContent.gameObject.SetActive (false);
			}
			if (completedContent != null) {
				completedContent.gameObject.SetActive (false);
			}
		}

		/// <summary>
		/// Level indexes are zero-based, so index 0 is shown as "1".
		/// </summary>
		protected string getLevelNumber (int levelIndex)
		{
			return (levelIndex + 1).ToString ();
		}

		#endregion

		/// <summary>
		/// Holds the values Refresh reads. state is changed directly by SetCompleted and by the
		/// transition coroutine.
		/// </summary>
		public class MetaMapBaseUIData
		{
			public MapLevelData mapLevel;
			public int levelIndex;
			public ContentState state;

			public MetaMapBaseUIData (MapLevelData mapLevel, int levelIndex, ContentState state)
			{
				this.mapLevel = mapLevel;
				this.levelIndex = levelIndex;
				this.state = state;
			}
		}
	}
}
