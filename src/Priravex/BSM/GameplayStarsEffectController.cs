/*
 * Spawns one star effect per earned star, up to three, each from its own prefab at its own pivot,
 * and starts each at once.
 */
using UnityEngine;

namespace Priravex.BSM
{
    public class GameplayStarsEffectController : MonoBehaviour
    {
        public int starNum;
        public Transform star01effectPivot;
        public Transform star02effectPivot;
        public Transform star03effectPivot;
        public GameplayStarEffectController effect01Prefab;
        public GameplayStarEffectController effect02Prefab;
        public GameplayStarEffectController effect03Prefab;
        
        public void StartEffect()
        {
            // The checks are cumulative: starNum 2 spawns effects 1 and 2, and zero or less spawns
            // none.
            if (starNum >= 1)
            {
                startEffect(star01effectPivot, 1, effect01Prefab);
            }
            if (starNum >= 2)
            {
                startEffect(star02effectPivot, 2, effect02Prefab);
            }
            if (starNum >= 3)
            {
                startEffect(star03effectPivot, 3, effect03Prefab);
            }
        }

        protected void startEffect(Transform effectPivot, int starNum, GameplayStarEffectController effectPrefab)
        {
            if (effectPivot != null && effectPrefab != null)
            {
                // The copy takes the pivot's world position and rotation and its local scale, and
                // its starNum picks the matching HUD star.
                var grabbedItem = (GameplayStarEffectController)GameObject.Instantiate(effectPrefab);
                grabbedItem.transform.position = effectPivot.position;
                grabbedItem.transform.rotation = effectPivot.rotation;
                grabbedItem.transform.localScale = effectPivot.localScale;
                grabbedItem.starNum = starNum;
                grabbedItem.gameObject.SetActive(true);
                // Init and StartEffect run right away on the new copy; its own Start later forces
                // Init and starts the run again.
                grabbedItem.Init(true);
                grabbedItem.StartEffect();
            }
        }
    }
}
