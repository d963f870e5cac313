/*
 * Serializable data resource that combines a shooter config and a sound config, both created by
 * the constructor. Clone copies id and resourcePath and clones each config through its own Clone
 * method, keeping null where the source field is null. getItemIds returns
 * EditorHelper.getShooterIds().
 */
using UnityEngine;
using TelleFen.Editor;
using System;
using Priravex.Common.Data;

namespace TelleFen
{
    [Serializable]
    public class ShooterData : DBDataResource, ICloneable, IEnumeration
    {
        public ShooterConfig config;
        public ShooterSoundConfigData soundConfig;

        public ShooterData()
        {
            this.config = new ShooterConfig();
            this.soundConfig = new ShooterSoundConfigData();
        }
        
        public object Clone()
        {
            return new ShooterData()
            {
                id = this.id,
                resourcePath = this.resourcePath,
                config = this.config != null ? (ShooterConfig)this.config.Clone() : null,
                soundConfig = this.soundConfig != null ? (ShooterSoundConfigData)this.soundConfig.Clone() : null,
            };
        }

        public string[] getItemIds()
        {
            return EditorHelper.getShooterIds();
        }
    }
}
