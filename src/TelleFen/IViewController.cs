/*
 * View contract binding a scene object to an Entitas entity. It exposes transform values, layer
 * and active state, and links and unlinks the entity. It also parents and orients the view, and
 * destroys it at once or after a delay.
 */
using Entitas;
using Priravex.BSM;
using UnityEngine;

namespace TelleFen
{
    public interface IViewController
    {
        Vector3 Position { get; set; }
        Vector3 LocalPosition { get; set; }
        Vector3 Scale { get; set; }
        Vector3 Rotation { get; set; }
        int Layer { get; set; }
        bool Active { get; set; }
        IEntity Entity { get; set; }
        bool IsInitialized { get; set; }
        void InitializeView(Contexts contexts, IEntity Entity);
        void DestroyView();
        void Link(IEntity Entity);
        void Unlink();
        void ChangeLayer(string layer);
        void SetViewParent(IViewController parent);
        void LookAtView(Vector3 point);
        GameItem[] GetGameItems();
        GameStage GetGameStage();
        void DeleteInnerComponents();

        void DelayedDestroy(float delay);
    }
}
