using UnityEngine;
using TelleFen;

namespace Priravex.Common {
/// <summary>
/// Singleton access to SoundManagerImpl.
/// </summary>
public class SoundManager : Singleton<SoundManagerImpl> {
		}
}
