/*
 * Serializable camera settings: type, visible row limit, row margin, padding and focus row;
 * getItemIds lists the available ids from the editor helper.
 */
using System;
using Entitas;
using Priravex.Common.Data;
using UnityEngine;

namespace TelleFen
{
    [Serializable]
    public class CameraConfigData : DBData, IEnumeration
    {
        public CameraType type;
        public int maxVisibleRows;
        public int rowsMargin;
        public int padding;
        public int rowFocus;

        public string[] getItemIds()
        {
            return Editor.EditorHelper.getCameraConfigIds();
        }
    }
}
