/*
 * Named Entitas feature; its constructor adds no systems.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public class BoardFeature : Feature
    {
        public BoardFeature(Contexts contexts, string name) : base(name)
        {
        }
    }
}
