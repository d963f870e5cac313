using UnityEngine;

namespace Priravex.BSM
{
    public class TrailEffectController : MonoBehaviour
    {
        public GameObject trailPrefab;
        public Transform trailContainer;

        protected GameObject _trailInstance;

        /// <summary>
        /// Each enable gives a fresh trail, so no stale trail segments remain from the previous
        /// position.
        /// </summary>
        public void OnEnable()
        {
            createTrailInstance();
        }

        public void OnDisable()
        {
            destroyTrailInstance();
        }

        protected void destroyTrailInstance()
        {
            if (_trailInstance != null)
            {
                // Deactivating first hides the trail at once, because Destroy only takes effect at
                // the end of the frame.
                _trailInstance.SetActive(false);
                Destroy(_trailInstance.gameObject);
            }
        }

        protected void createTrailInstance()
        {
            // Clears any earlier instance so repeated calls never leave two trails.
            destroyTrailInstance();

            if (trailPrefab != null)
            {
                _trailInstance = Instantiate(trailPrefab, trailContainer != null ? trailContainer : transform);
                _trailInstance.SetActive(true);
            }
        }
    }
}
