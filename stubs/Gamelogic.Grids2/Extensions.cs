// Stand-in for Gamelogic.Extensions (paid package): the vector helper the game calls.
using UnityEngine;

namespace Gamelogic.Extensions
{
    public static class VectorExtensions
    {
        public static Vector3 To3DXY(this Vector2 v, float z = 0f) => new Vector3(v.x, v.y, z);
    }
}

// GamePlace aliases this namespace and calls nothing in it.
namespace Gamelogic.Extensions.Debug
{
    internal static class Placeholder { }
}
