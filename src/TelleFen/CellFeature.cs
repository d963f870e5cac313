/*
 * Holds only CellCreateSystem, so cell creation runs wherever this feature is added.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public class CellFeature : Feature
    {
        public CellFeature(Contexts contexts, string name) : base(name)
        {
            Add(new CellCreateSystem(contexts));
        }
    }
}
