/*
 * Game-context flag component without fields; its presence is its whole content.
 */
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class IsolatedMatchedComponent : IComponent { }

}
