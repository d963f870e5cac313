using UnityEngine;

namespace Priravex.BSM
{
    /// <summary>
    /// Empty MonoBehaviour with no behaviour of its own.
    /// </summary>
    public class MetaGameCell : MonoBehaviour
    {
        public MetaGameCell() { }
    }
}
