/*
 * Empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;

namespace Priravex.BSM {
public class Template : MonoBehaviour {
		}
	}
