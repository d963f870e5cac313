/*
 * Plain record for one level's tutorial: its path, its text, whether it hides itself and after how
 * long; getItemIds returns null.
 */
using ZalvaNex;
using UnityEngine;

namespace TelleFen
{
    public class LevelTutorialData : IEnumeration
    {
        public string levelId;
        public string tutorialPath;
        public string tutorialText;
        public bool autoHide;
        public float autoHideTime;

        public string[] getItemIds()
        {
            return null;
        }
    }
}
