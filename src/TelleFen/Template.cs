/*
 * Empty MonoBehaviour; attaching it adds no fields or behavior.
 */
using UnityEngine;

namespace TelleFen
{
    public class Template : MonoBehaviour
    {
    }
}
