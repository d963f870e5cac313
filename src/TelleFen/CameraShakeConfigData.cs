/*
 * Serializable shake preset holding the same four values a CameraShake request carries; ids come
 * from the editor helper.
 */
using System;
using Entitas;
using Priravex.Common.Data;
using UnityEngine;

namespace TelleFen
{
    [Serializable]
    public class CameraShakeConfigData : DBData, IEnumeration
    {
        public float duration;
        public float amount;
        public float uiAmount;
        public float frequency;

        public string[] getItemIds()
        {
            return Editor.EditorHelper.getCameraShakeConfigIds();
        }
    }
}
