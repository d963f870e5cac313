/*
 * Unique state of the running turn. currentPhase is empty until the first phase starts, and after
 * that it holds an id from phases.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [GameState, Unique]
    public sealed class TurnComponent : IComponent
    {
        public string id;
        public int count;
        public bool loop;
        public List<string> phases;
        public string currentPhase;
    }
}
