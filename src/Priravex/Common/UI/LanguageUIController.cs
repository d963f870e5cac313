/*
 * A single language row that shows its selected marker and asks for selection through a static
 * event shared by all rows; the owning list answers by calling Select on each row.
 */
using System;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

namespace Priravex.Common.UI
{
    public class LanguageUIController : UIController
    {
        /// <summary>
        /// Static, so one subscriber receives selections from every row instance.
        /// </summary>
        public static event Action<string> OnSelectLanguage;

        protected bool isSelected;
        public string id;

        public Image languageImage;
        public Image selectedImage;
        public Text nameText;
         
        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            // The marker is only toggled once the row has an id.
            if (!string.IsNullOrEmpty(id) && selectedImage != null)
            {
                selectedImage.gameObject.SetActive(isSelected);
            } 
        }

        public void SetData(string id, bool isSelected)
        {
            this.id = id;
            this.isSelected = isSelected;
        }

        public void ChangeLanguage()
        {
            // Clicking a row that is already selected raises nothing.
            if (!isSelected && OnSelectLanguage != null)
                OnSelectLanguage(id);
        }

        public void Select(string id)
        {
            isSelected = this.id.Equals(id);
            Refresh();
        }
    }
}
