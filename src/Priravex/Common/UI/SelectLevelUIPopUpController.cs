using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TelleFen;

namespace Priravex.Common.UI
{
    /// <summary>
    /// Level picker that creates one card for every level id on each init.
    /// </summary>
    public class SelectLevelUIPopUpController : UIPopUpController
    {
        // Main levels Content component
        public RectTransform levelsContent;

        // Theme card prefab
        public SelectLevelUIController selectLevelPrefab;

        /// Subscreens
        protected List<SelectLevelUIController> _levelsList;

        // List of Episodes
        protected List<string> _levels;

        /// <summary>
        /// Initializations done before open Popup
        /// </summary>
        protected override void ShowActions()
        {
            // Play popup show sound, if required
            PlayShowSoundFx(false);
            base.ShowActions();

            // Init children Ui components using data already setted
            Init(true, false);
        }

        /// <summary>
        /// Initializes own UIControllers
        /// </summary>
        protected override void InitControllers()
        {
            // Old cards are destroyed before new ones are made, so reopening doesn't duplicate
            // them.
            Clean();
            InstantiateLevels();
        }

        /// <summary>
        /// When Close popup requested
        /// </summary>
        /// <param name="clearQueue"></param>
        public override void Close(bool clearQueue = false)
        {
            // Play popup close sound, if required
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        /// <summary>
        /// Method to override which receives a reference of data to set
        /// Provided on Show() method
        /// </summary>
        /// <param name="data"></param>
        protected override void setData(object data)
        {
            // Cast data to desired type and save a local reference, each subclass can overrides this method
        }

        protected void InstantiateLevels()
        {
            // Replaces the list cleared by Clean with a fresh one from the data manager.
            _levels = DataManagerImpl.instance.GetAllLevelsIds();
            if (_levels != null && _levels.Count > 0 && levelsContent != null && selectLevelPrefab != null)
            {
                _levelsList = new List<SelectLevelUIController>();
                foreach (string levelId in _levels)
                {
                    SelectLevelUIController controller = GameObject.Instantiate(selectLevelPrefab, levelsContent);
                    // Resets scale, which can change when the card is parented under the layout
                    // content.
                    controller.transform.localScale = Vector3.one;
                    controller.SetData(levelId);
                    controller.Init();

                    _levelsList.Add(controller);
                }
            }
        }

        protected void Clean()
        {
            if (_levelsList != null && _levelsList.Count > 0)
            {
                int size = _levelsList.Count;

                for (int i = 0; i < size; i++)
                {
                    // Destroy is deferred to the end of the frame, so the old cards are still
                    // present while the new ones are being created.
                    Destroy(_levelsList[i].gameObject);
                }
            }

            if (_levels != null && _levels.Count > 0)
            {
                _levels.Clear();
            }
        }

    }
}
