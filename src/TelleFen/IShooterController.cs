/*
 * Shooter contract on an Entitas entity: add, remove and change tiles, and change colours.
 */
using Entitas;

namespace TelleFen
{
    public interface IShooterController
    {
        Entity IEntity { get; set; }
        void AddTile();
        void RemoveTile();
        void ChangeTile();
        void ChangeColors();
    }
}
