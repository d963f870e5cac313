/*
 * Feature whose only system is BoardSwitchSystem, added when the feature is built.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public class BoardSwitchFeature : Feature
    {
        public BoardSwitchFeature(Contexts contexts, string name) : base(name)
        {
            Add(new BoardSwitchSystem(contexts));
        }
    }
}
