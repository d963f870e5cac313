/*
 * Loads a named asset for an entity and returns its view controller.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public interface IViewService
    {
        IViewController LoadAsset(Contexts contexts, IEntity entity, string assetName);
    }
}
