/*
 * Shows one page of the recipe book from the page data and the initial-fill flag given to SetData.
 * InitControllers destroys the old recipe cards and builds one RecipeUIController per page recipe
 * id found in DataManagerImpl, each with a state taken from the player's progress. Refresh redraws
 * the page name, flag, stamp and cards. Selecting a recipe opens its script over the recipes view.
 * goToCountries and ResetBook switch views, and both close the script.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using Priravex.BSM;
using Priravex.BSM.UI;
using TelleFen;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
	/// <summary>
	/// A page of the recipe book: the countries view with the page's flag and stamp, the page's
	/// recipe cards, and the script of a selected recipe.
	/// </summary>
	public class RecipePageUIController : UIController
	{
		public TextMeshProUGUI pageNameText;
		public ThumbnailUIController flagThumbnail;
		public ThumbnailUIController stampThumbnail;
		public GameObject countriesView;
		public GameObject recipesView;
		public Transform recipesContainer;
		public RecipeUIController recipePrefab;
		public RecipeScriptUIController recipeScriptUIController;

		protected RecipePageData _data;
		/// <summary>
		/// Handed to each card as it is built. ResetBook clears it, so cards built after a reset
		/// are not marked as the initial fill.
		/// </summary>
		protected bool _isInitialFill;
		protected List<RecipeUIController> _recipes = new List<RecipeUIController>();

		protected override void BindEvents()
		{
			base.BindEvents();
			// The event is static, so this page opens the script of a recipe selected in any card,
			// not only in its own cards.
			RecipeUIController.OnRecipeSelected += openRecipeScript;
		}

		protected override void UnBindEvents()
		{
			RecipeUIController.OnRecipeSelected -= openRecipeScript;
			base.UnBindEvents();
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			foreach (RecipeUIController recipe in _recipes)
			{
				if (recipe != null)
					Destroy(recipe.gameObject);
			}
			_recipes.Clear();

			if (_data != null && _data.recipes != null && recipePrefab != null && recipesContainer != null)
			{
				foreach (string recipeId in _data.recipes)
				{
					RecipeData recipeData = DataManagerImpl.instance.GetRecipeData(recipeId);
					if (recipeData != null)
					{
						RecipeUIController recipe = Instantiate(recipePrefab, recipesContainer);
						recipe.transform.localScale = Vector3.one;
						// The page passes a state to a card only here, on init. Refresh does not
						// recompute it from the player's progress.
						recipe.SetData(recipeData, getRecipeState(recipeId), _isInitialFill);
						recipe.Init(true);
						_recipes.Add(recipe);
					}
				}
			}

			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();

			if (_data != null)
			{
				if (pageNameText != null)
					pageNameText.text = LocalizationManagerImpl.instance.GetTextValueByKey(_data.name);

				if (flagThumbnail != null && _data.flagThumbnail != null)
				{
					flagThumbnail.SetData(_data.flagThumbnail);
					flagThumbnail.Init(true);
				}

				if (stampThumbnail != null && _data.stampThumbnail != null)
				{
					stampThumbnail.SetData(_data.stampThumbnail);
					stampThumbnail.Init(true);
				}
			}

			foreach (RecipeUIController recipe in _recipes)
			{
				if (recipe != null)
					recipe.Refresh();
			}
		}

		public void SetData(RecipePageData data, bool isInitialFill)
		{
			_data = data;
			_isInitialFill = isInitialFill;
		}

		public void openRecipeScript(RecipeData recipe)
		{
			if (recipe == null || recipeScriptUIController == null)
				return;

			// showView(false) turns the recipes view on and the script off, and the script is
			// switched back on just below. The script therefore always opens over the recipes
			// view.
			showView(false);
			recipeScriptUIController.gameObject.SetActive(true);
			recipeScriptUIController.Init(recipe, true);
		}

		public void goToCountries()
		{
			showView(true);
		}

		/// <summary>
		/// Back to the recipes view with no script open, as the book opens next time.
		/// </summary>
		public void ResetBook()
		{
			_isInitialFill = false;
			showView(false);
		}

		protected void showView(bool countries)
		{
			if (countriesView != null)
				countriesView.SetActive(countries);

			if (recipesView != null)
				recipesView.SetActive(!countries);

			if (recipeScriptUIController != null)
				recipeScriptUIController.gameObject.SetActive(false);
		}

		/// <summary>
		/// Completed recipes can be read; the one just completed in gameplay first fills its bar.
		/// Playable recipes are in progress and the rest locked.
		/// </summary>
		protected RecipeState getRecipeState(string recipeId)
		{
			switch (PlayerManagerImpl.instance.GetCurrentPlayerRecipeState(recipeId))
			{
				case ContentState.Complete:
				case ContentState.CompletedSpecial:
					// For example, with recipeCompletedId "r1", a complete recipe "r1" becomes
					// ReadyToUnlock and any other complete recipe becomes Unlocked.
					return recipeId.Equals(BlackboardImpl.instance.transientData.gameplay.recipeCompletedId) ? RecipeState.ReadyToUnlock : RecipeState.Unlocked;
				case ContentState.Unlocked:
				case ContentState.Available:
					return RecipeState.InProgress;
				default:
					return RecipeState.Locked;
			}
		}
	}
}
