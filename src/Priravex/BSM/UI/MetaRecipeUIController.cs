/*
 * Shows one recipe card in the meta screen and plays its state transitions. A caller hands it a
 * MetaRecipeUIData through SetData before init. InitControllers then sets the thumbnail and keeps
 * the animator off, and Refresh draws the card by turning on the content root that matches the
 * recipe state and filling in the name, locked text, level progress and price. When a player
 * recipe becomes Available, or CheckTransitions finds this recipe was just completed, a coroutine
 * waits, fires an animator trigger and moves the stored state forward. Select raises a static
 * event carrying the card's recipe and player data.
 */
using System;
using UnityEngine;
using System.Collections;
using TMPro;
using System.Collections.Generic;
using Priravex.Common.UI;
using UnityEngine.UI;
using Priravex.Common;
using UnityEngine.SceneManagement;

namespace Priravex.BSM.UI
{
	public class MetaRecipeUIController : Common.UI.UIController
	{
		/// <summary>
		/// Card inputs; levelIndexToUnlock is zero-based and shown plus one, and a negative value
		/// leaves the locked text empty.
		/// </summary>
		public class MetaRecipeUIData
		{
			public RecipeData recipe;
			public PlayerRecipeData playerRecipe;
			public ContentState recipeState;
			public int levelIndexToUnlock;
			public bool isEventRecipe;

			public MetaRecipeUIData( RecipeData recipe, PlayerRecipeData recipeData, ContentState recipeState, int levelIndexToUnlock, bool isEventRecipe )
			{
				this.recipe = recipe;
				this.playerRecipe = recipeData;
				this.recipeState = recipeState;
				this.levelIndexToUnlock = levelIndexToUnlock;
				this.isEventRecipe = isEventRecipe;
			}
		}

		public TextMeshProUGUI recipeName;
		public ThumbnailUIController recipeImage;
		public TextMeshProUGUI progressionText;
		public TextMeshProUGUI priceText;
		public TextMeshProUGUI lockedText;
		public string freeTextKey;
		public string lockedTextKey;
		public Image coinImage;

		public Animator animator;
		public string gettingAvailableTrigger;
		public string gettingCompleteTrigger;
		public Color unlockedColorText;
		public Transform unlockedContent;
		public Color availableColorText;
		public Transform availableContent;
		public Transform completedContent;
		public Transform completedSpecialContent;

		/// <summary>
		/// Seconds each transition coroutine waits before firing its trigger.
		/// </summary>
		public float delayToShowTransitions = 2f;

		protected MetaRecipeUIData _data;
		protected ProductData _productData;

		public static event Action<RecipeData, PlayerRecipeData> OnRecipeSelected;

		protected override void BindEvents()
		{
			base.BindEvents();
			// Paired with the removal in UnBindEvents; without it the static event would keep
			// holding a delegate to this card.
			PlayerManagerImpl.OnPlayerRecipeStateChange += HandleOnRecipeStateChanged;
		}

		protected override void UnBindEvents()
		{
			base.UnBindEvents();
			PlayerManagerImpl.OnPlayerRecipeStateChange -= HandleOnRecipeStateChanged;
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			// Needs _data from SetData before init; without it the thumbnail is not set here.
			if( _data != null && recipeImage != null )
			{
				this.recipeImage.SetData( _data.recipe.thumbnailConfigData.defaultThumbnail );
				this.recipeImage.Init( true );
			}

			// The animator stays off until a transition coroutine turns it on, so the card first
			// shows its static state.
			if( animator != null )
				animator.enabled = false;

			this.Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();
			this.showContentState();
		}

		public void PlayClickSound()
		{
			SoundManagerImpl.instance.PlayClickSound();
		}

		/// <summary>
		/// Sends the action with the active scene name as screen and this object's name as widget;
		/// nothing is tracked when no analytics instance exists.
		/// </summary>
		public void TrackUIButtonInteraction( string action )
		{
			if( AnalyticsManagerImpl.instance != null )
			{
				string screen = SceneManager.GetActiveScene().name;
				string widget = this.gameObject.name;
				string widgetType = "Button";

				AnalyticsManagerImpl.instance.TrackUIInteraction( action, screen, widget, widgetType );
			}
		}

		public void SetData( MetaRecipeUIData data )
		{
			this._data = data;
		}

		/// <summary>
		/// Reads _data without a null check, so SetData must have been called first.
		/// </summary>
		public void Select()
		{
			if( OnRecipeSelected != null )
				OnRecipeSelected( this._data.recipe, this._data.playerRecipe );
		}

		/// <summary>
		/// Compares this card's recipe id with the id the blackboard holds for the recipe just
		/// completed; on a match the GettingComplete transition starts. Like Select, it needs _data
		/// set.
		/// </summary>
		public void CheckTransitions()
		{
			string recipeCompletedId = BlackboardImpl.instance.transientData.gameplay.recipeCompletedId;
			if( !string.IsNullOrEmpty( recipeCompletedId ) && this._data.recipe.id.Equals( recipeCompletedId ) )
			{
				this.StartCoroutine( this.playTransitionAnimation( ContentState.GettingComplete ) );
			}
		}

		protected virtual void showContentState()
		{
			if( this._data != null )
			{
				// Every content root is hidden first so only the one for the current state stays
				// on.
				this.hideContents();

				if( this._data.playerRecipe != null )
				{
					// GettingComplete is drawn like Available until its coroutine moves the state
					// to Complete.
					switch( _data.recipeState )
					{
					case ContentState.Unlocked:
						if( unlockedContent != null )
							unlockedContent.gameObject.SetActive( true );
						break;

					case ContentState.Available:
					case ContentState.GettingComplete:
						if( availableContent != null )
							availableContent.gameObject.SetActive( true );
						break;

					case ContentState.Complete:
						if( completedContent != null )
							completedContent.gameObject.SetActive( true );
						break;

					case ContentState.CompletedSpecial:
						if( completedSpecialContent != null )
							completedSpecialContent.gameObject.SetActive( true );
						break;

					default:
						if( unlockedContent != null )
							unlockedContent.gameObject.SetActive( true );
						break;
					}
				}
				else
				{
					// Without a player recipe the card is drawn as unlocked, whatever recipeState
					// holds.
					if( unlockedContent != null )
						unlockedContent.gameObject.SetActive( true );
				}

				if( this.recipeName != null )
				{
					recipeName.text = LocalizationManagerImpl.instance.GetTextValueByKey( this._data.recipe.name );
					// Only the Unlocked state uses the unlocked color; every other state,
					// GettingComplete included, uses the available color.
					this.recipeName.color = this._data.recipeState == ContentState.Unlocked ? unlockedColorText : availableColorText;
				}

				if( this.recipeImage != null )
				{
					this.recipeImage.SetData( this._data.recipe.thumbnailConfigData.defaultThumbnail );
					this.recipeImage.Refresh();
				}

				if( this.lockedText != null )
				{
					// Example: levelIndexToUnlock 4 fills the key's format with "5"; an empty key
					// or an index below 0 leaves the text empty.
					this.lockedText.text = !string.IsNullOrEmpty( this.lockedTextKey ) && _data.levelIndexToUnlock >= 0 ? LocalizationManagerImpl.instance.GetFormatedTextKey( this.lockedTextKey, (this._data.levelIndexToUnlock + 1).ToString() ) : string.Empty;
				}

				if( this.progressionText != null )
				{
					this.progressionText.text = this.getProgressionText();
				}

				// Price text and coin icon are only touched when the store has a product for this
				// recipe; otherwise they keep what they showed before.
				this._productData = Singleton<StoreManagerImpl>.instance.GetRecipeProductByRecipeId( this._data.recipe.id );
				if( this._productData != null )
				{
					bool isFree = this.isFree();

					if( this.priceText != null )
					{
						this.priceText.text = this.getPriceText( isFree );
					}

					if( this.coinImage != null )
					{
						this.coinImage.gameObject.SetActive( !isFree );
					}
				}
			}
		}

		/// <summary>
		/// Waits delayToShowTransitions seconds, turns the animator on and fires the trigger when
		/// one is set, then writes the end state into _data. Refresh isn't called, so the new state
		/// shows on the next redraw. Other states and a missing animator do nothing.
		/// </summary>
		protected IEnumerator playTransitionAnimation( ContentState state )
		{
			if( this.animator != null )
			{
				switch( state )
				{
				case ContentState.GettingAvailable:
					yield return new WaitForSeconds( this.delayToShowTransitions );

					if( !string.IsNullOrEmpty( this.gettingAvailableTrigger ) )
					{
						this.animator.enabled = true;
						this.animator.SetTrigger( this.gettingAvailableTrigger );
					}
					this._data.recipeState = ContentState.Available;
					break;

				case ContentState.GettingComplete:
					yield return new WaitForSeconds( this.delayToShowTransitions );

					if( !string.IsNullOrEmpty( this.gettingCompleteTrigger ) )
					{
						this.animator.enabled = true;
						this.animator.SetTrigger( this.gettingCompleteTrigger );
					}
					this._data.recipeState = ContentState.Complete;
					break;
				}
			}

			yield return null;
		}

		protected void hideContents()
		{
			if( unlockedContent != null )
				unlockedContent.gameObject.SetActive( false );

			if( availableContent != null )
				availableContent.gameObject.SetActive( false );

			if( completedContent != null )
				completedContent.gameObject.SetActive( false );

			if( completedSpecialContent != null )
				completedSpecialContent.gameObject.SetActive( false );
		}

		protected bool isFree()
		{
			// Free only when the soft, hard and progression prices are all zero or less.
			return this._productData.priceData.softCoinsPrice <= 0 && this._productData.priceData.hardCoinsPrice <= 0 && this._productData.priceData.progressionPrice <= 0;
		}

		protected string getPriceText( bool isFree )
		{
			string priceText = string.Empty;

			if( !isFree && this._productData != null && this._productData.priceData != null )
			{
				// Takes the first positive price in the order soft, hard, progression. Example:
				// soft 0, hard 5 and progression 10 give "5".
				priceText = this._productData.priceData.softCoinsPrice > 0 ? this._productData.priceData.softCoinsPrice.ToString() : (this._productData.priceData.hardCoinsPrice > 0 ? this._productData.priceData.hardCoinsPrice.ToString() : this._productData.priceData.progressionPrice.ToString());
			}
			else
			{
				// Free products show the localized freeTextKey, or nothing when the key is empty.
				priceText = !string.IsNullOrEmpty( this.freeTextKey ) ? LocalizationManagerImpl.instance.GetTextValueByKey( this.freeTextKey ) : string.Empty;
			}

			return priceText;
		}

		/// <summary>
		/// Returns "done/total" for recipes tied to a map and an empty string otherwise.
		/// </summary>
		protected string getProgressionText()
		{
			string progression = null;

			bool isValid = true;

			if( this._data != null && this._data.recipe != null 
				&& !string.IsNullOrEmpty( this._data.recipe.mapId ) )
			{
				int totalMapLevels = this.GetTotalLevels();
				int completedLevels = this.GetCompletedLevels();

				if( this._data.playerRecipe != null && this._data.playerRecipe.state == ContentState.Complete )
				{
					// A completed player recipe shows full progress whatever the level records
					// say.
					completedLevels = totalMapLevels;
				}
				else
				{
					// Otherwise the count is clamped to 0..total. Example: 15 completed against 12
					// levels shows 12/12.
					if( completedLevels > totalMapLevels )
						completedLevels = totalMapLevels;
					else if( completedLevels < 0 )
						completedLevels = 0;
				}

				progression = completedLevels + "/" + totalMapLevels;
			}
			else
			{
				isValid = false;
			}

			return isValid ? progression : string.Empty;
		}

		protected int GetCompletedLevels()
		{
			int completedLevels = 0;

			PlayerExtraMapLevelsData playerMapData = PlayerManagerImpl.instance.GetCurrentPlayerExtraMapLevelsData( this._data.recipe.mapId );
			if( playerMapData != null && playerMapData.levels != null )
			{
				// Counts completed entries among the player's saved level records for the recipe's
				// map, skipping null records.
				foreach( PlayerExtraMapLevelData pld in playerMapData.levels )
				{
					if( pld != null && pld.isCompleted )
						completedLevels += 1;
				}
			}

			return completedLevels;
		}

		protected int GetTotalLevels()
		{
			int totalLevels = 0;

			string mapId = this._data.recipe.mapId;

			// A null level list counts as 0 levels, which makes the progression read 0/0.
			List<MapLevelData> mapLevels = MapManagerImpl.instance.GetAllMapLevels( mapId );
			if( mapLevels != null )
			{
				totalLevels = mapLevels.Count;
			}

			return totalLevels;
		}

		protected void HandleOnRecipeStateChanged( PlayerRecipeData playerRecipeData )
		{
			// Cards bound without a player recipe ignore this event.
			if( playerRecipeData != null && this._data.playerRecipe != null && playerRecipeData.id.Equals( this._data.playerRecipe.id ) && playerRecipeData.state == ContentState.Available )
			{
				this.StartCoroutine( this.playTransitionAnimation( ContentState.GettingAvailable ) );
			}
		}
	}
}
