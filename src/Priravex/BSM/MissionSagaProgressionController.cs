/*
 * Subscribes to three PlayerManagerImpl completion events on bind, after the base binding, and
 * removes them on unbind. Each event adds one to its own category. Through AddProgressionOfType,
 * that reaches every active, uncollected mission of the category and steps each of its incremental
 * achievements by one. The three category ids are public fields, so each counter can target a
 * different category.
 */
using System.Collections.Generic;
using ZalvaNex;
using BSF = TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Counts saga progress for challenge missions: levels completed on a recipe map, recipes and countries completed.
    /// </summary>
    public class MissionSagaProgressionController : MissionProgressionController
    {
        public string missionTypeId = MissionCategorySchema.KeyChallenge;
        public string recipeTypeId = MissionCategorySchema.KeyChallengeRecipe;
        public string countryTypeId = MissionCategorySchema.KeyChallengeCountry;

        protected override void BindEvents()
        {
            base.BindEvents();
            PlayerManagerImpl.OnSagaLevelCompleted += HandleOnSagaLevelCompleted;
            PlayerManagerImpl.OnRecipeCompleted += HandleOnRecipeCompleted;
            PlayerManagerImpl.OnCountryCompleted += HandleOnCountryCompleted;
        }

        /// <summary>
        /// The same three handlers are removed here, so events raised after unbinding add no
        /// progress.
        /// </summary>
        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            PlayerManagerImpl.OnSagaLevelCompleted -= HandleOnSagaLevelCompleted;
            PlayerManagerImpl.OnRecipeCompleted -= HandleOnRecipeCompleted;
            PlayerManagerImpl.OnCountryCompleted -= HandleOnCountryCompleted;
        }

        protected void HandleOnSagaLevelCompleted()
        {
            AddProgressionOfType(missionTypeId, 1);
        }

        protected void HandleOnRecipeCompleted()
        {
            AddProgressionOfType(recipeTypeId, 1);
        }

        protected void HandleOnCountryCompleted()
        {
            AddProgressionOfType(countryTypeId, 1);
        }
    }
}
