/*
 * An empty view controller subclass that adds no members.
 */
using UnityEngine;
using Gamelogic.Grids2;

namespace TelleFen
{
    public class GamePowerUp : UnityViewController
    {

    }
}
