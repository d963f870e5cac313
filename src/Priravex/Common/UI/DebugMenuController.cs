/*
 * Debug pop-up that lists the levels with a non-empty id and lets one be started from its row.
 * LoadData gathers the ids from the data manager. Each Refresh destroys the existing rows and
 * builds one DebugMenuElementController per id under content. Data passed to the pop-up is
 * ignored.
 */
using Priravex.BSM;
using TelleFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
    public class DebugMenuController : UIPopUpController
    {
        public Transform content;
        public DebugMenuElementController elementPrefab;

        protected List<string> levelIds;

        protected override void LoadData()
        {
            base.LoadData();

            List<LevelData> levels = DataManagerImpl.instance.GetLevelsData();

            levelIds = new List<string>();

            foreach(LevelData level in levels)
            {
                // Null levels and levels without an id are skipped, so they get no row.
                if (level != null && !string.IsNullOrEmpty(level.id))
                {
                    levelIds.Add(level.id);
                }
            }
        }

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            clearContent();
            fillContent();
        }

        protected override void setData(object data)
        {
        }

        #region Game Methods
        protected void clearContent()
        {
            if (content != null)
            {
                if (content.childCount > 0)
                {
                    int childCount = content.childCount;

                    for (int i = 0; i < childCount; i++)
                    {
                        // DestroyImmediate detaches the child at once, so the next child moves to
                        // index 0; the loop runs as many times as there were children at the
                        // start.
                        DestroyImmediate(content.GetChild(0).gameObject);
                    }
                }
            }
        }

        protected void fillContent()
        {
            if (content != null && levelIds != null && levelIds.Count > 0)
            {
                if (elementPrefab != null)
                {
                    foreach (string levelId in levelIds)
                    {
                        DebugMenuElementController element = Instantiate<DebugMenuElementController>(elementPrefab);

                        element.transform.SetParent(content);
                        // Scale is set after parenting, so it is one relative to content.
                        element.transform.localScale = Vector3.one;

                        element.SetData(levelId);
                        element.Init();
                    }
                }
            }
        }
        #endregion
    }
}
