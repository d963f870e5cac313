/*
 * Declares LoadingManager as a subclass of Singleton<LoadingManagerImpl> with no members of its
 * own.
 */
using TelleFen;
using UnityEngine;

namespace Priravex.Common {

public class LoadingManager : Singleton<LoadingManagerImpl> {
		}
}
