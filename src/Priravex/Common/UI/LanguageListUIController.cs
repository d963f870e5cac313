/*
 * Keeps the rows of a language list in step with the selected language id. On init it either
 * re-initialises the rows already in languageUIControllerList or, when that list is empty,
 * instantiates one LanguageUIController per id in languageIds under content. Rows raise the static
 * OnSelectLanguage event. While enabled, this list listens to it, stores the new id and calls
 * Select on every row, so each row marks itself only if its id matches. SetData must be called
 * before init because InitControllers compares against the selected id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

namespace Priravex.Common.UI
{
    public class LanguageListUIController : UIController
    {
        protected List<string> languageIds;
        protected string selectedLanguage;
        /// <summary>
        /// Set to true only after this controller instantiates rows itself; Clean does nothing
        /// until then.
        /// </summary>
        protected bool canClean;

        public Transform content;
        public LanguageUIController languagePrefab;

        public List<LanguageUIController> languageUIControllerList;

        protected override void OnEnable()
        {
            base.OnEnable();
            // Subscribed on enable and removed on disable, so selection changes are only tracked
            // while the list is active.
            LanguageUIController.OnSelectLanguage += LanguageUIController_OnSelectLanguage;
        }

        protected override void OnDisable()
        {
            LanguageUIController.OnSelectLanguage -= LanguageUIController_OnSelectLanguage;
            base.OnDisable();
        }
         
        protected override void LoadControllers()
        {
            base.LoadControllers();
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            // Existing rows are reused. Only the row whose id equals selectedLanguage gets SetData
            // with selected true; the others keep whatever selection state they already had.
            if (languageUIControllerList != null && languageUIControllerList.Count > 0)
            {
                foreach (var item in languageUIControllerList)
                {
                    if (item != null)
                    {
                        if (selectedLanguage.Equals(item.id))
                            item.SetData(selectedLanguage, true);
                        item.Init(true);
                    }
                }
            }
            else if (content != null && languagePrefab != null && languageIds != null && languageIds.Count > 0)
            {
                // Each prefab instance is parented to content, has its scale reset to one, and is
                // marked selected when its id equals selectedLanguage, e.g. ids en, es, fr with es
                // selected mark only the second row.
                languageUIControllerList = new List<LanguageUIController>();
                for (int i = 0; i < languageIds.Count; i++)
                {
                    var languageController = Instantiate(languagePrefab, content);
                    languageController.transform.localScale = Vector3.one;
                    languageController.SetData(languageIds[i], languageIds[i].Equals(selectedLanguage));
                    languageController.Init(true);
                    languageUIControllerList.Add(languageController);
                }

                canClean = true;
            }
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
        }
         
        public void Clean()
        {
            // Destroys the row objects and empties the list, so rows can be built again
            // afterwards.
            if (canClean && languageUIControllerList != null && languageUIControllerList.Count > 0)
            {
                var itemCount = languageUIControllerList.Count;
                for (int i = 0; i < itemCount; i++)
                {
                    Destroy(languageUIControllerList[i].gameObject);
                }
                languageUIControllerList.Clear();
            }
        }

        public void SetData(string selectedLanguage)
        {
            this.selectedLanguage = selectedLanguage;
        }

        protected void LanguageUIController_OnSelectLanguage(string id)
        {
            // Storing the id first keeps a later InitControllers consistent with the last choice.
            selectedLanguage = id;
            if (languageUIControllerList != null && languageUIControllerList.Count > 0)
            {
                foreach (var item in languageUIControllerList)
                {
                    item.Select(id);
                }
            }
        }
    }
}
