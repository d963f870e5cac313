/*
 * Win-condition effect that, after the base init, shows a recipe's rescue thumbnail on
 * recipeSprite. The recipe is a random entry from the current level's recipe list or, if the level
 * has none, the current event's recipeId. If neither source gives a recipe, or the recipe has no
 * rescue thumbnail, the sprite is set to null.
 */
using TelleFen;
using UnityEngine;

namespace Priravex.BSM
{
    public class RescueWinConditionEffectController : DefaultWinConditionEffectController
    {
        [Header("Rescue parameters")]
        public Vector3 finalPositionOffset;

        public SpriteRenderer recipeSprite;

        protected override void initActions(bool forceInit)
        {
            base.initActions(forceInit);

            if (recipeSprite != null)
            {
                recipeSprite.sprite = getRecipeSprite();
            }
        }

        protected virtual Sprite getRecipeSprite()
        {
            var recipeSp = (Sprite) null;
            var recipeToShow = (RecipeData) null;
            
            var level = Singleton<LevelManagerImpl>.instance.GetLevelData(Singleton<LevelManagerImpl>.instance.GetCurrentLevelId());
            if (level != null && level.recipesList != null && level.recipesList.Count > 0)
            {
                // Integer Random.Range excludes the maximum, so with 3 recipes the index is 0, 1
                // or 2.
                recipeToShow = level.recipesList[Random.Range(0, level.recipesList.Count)];
            }
            else if (Singleton<BlackboardImpl>.instance.transientData.events.currentEvent != null && !string.IsNullOrEmpty(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.recipeId))
            {
                recipeToShow = Singleton<RecipeManagerImpl>.instance.GetRecipeData(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.recipeId);
            }

            // Each link to the rescue thumbnail is checked, so any gap leaves the result null.
            if (recipeToShow != null && recipeToShow.thumbnailConfigData != null && recipeToShow.thumbnailConfigData.rescueThumbnail != null)
            {
                recipeSp = Singleton<SpriteProviderImpl>.instance.GetThumbnail(recipeToShow.thumbnailConfigData.rescueThumbnail);
            }

            return recipeSp;
        }
    }
}
