/*
 * Shows a level tutorial. On each Refresh with data set, it empties levelUIContent, instantiates
 * the prefab loaded from Resources at CONTROLLER_PATH plus the data's tutorialPath, and sets the
 * localized tutorial text. SetData must run before init, since with null data Refresh changes
 * nothing.
 */
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

namespace Priravex.Common.UI
{
    public class LevelTutorialUIController : UIController
    {
        public const string CONTROLLER_PATH = "UI/Controllers/LevelTutorials/";

        protected LevelTutorialData data;

        public Transform levelUIContent;

        public TextMeshProUGUI tutorialText;

        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            if (data != null)
            {
                clean();
                // For example, a tutorialPath of Intro loads UI/Controllers/LevelTutorials/Intro;
                // a missing prefab leaves the content empty, but the text is still set.
                GameObject controllerPrefab = Resources.Load<GameObject>(CONTROLLER_PATH + data.tutorialPath);
                if (controllerPrefab != null)
                {
                    GameObject controller = Instantiate(controllerPrefab);
                    controller.transform.SetParent(levelUIContent);
                    // Local position and scale are reset after parenting so the prefab sits at the
                    // content's origin at unit scale.
                    controller.transform.localPosition = Vector3.zero;
                    controller.transform.localScale = Vector3.one;
                    controller.SetActive(true);
                }
                if (tutorialText != null)
                {
                    tutorialText.text = LocalizationManager.instance.GetTextValueByKey(data.tutorialText);
                }
            }
        }

        protected void clean()
        {
            if (levelUIContent != null)
            {
                for (int i = 0, childCount = levelUIContent.transform.childCount; i < childCount; i++)
                {
                    // DestroyImmediate removes the child at once, so index 0 is the next remaining
                    // child on every pass; the count is taken before the loop.
                    DestroyImmediate(levelUIContent.GetChild(0).gameObject);
                }
            }
        }

        public void SetData(LevelTutorialData data)
        {
            this.data = data;
        }
    }
}
