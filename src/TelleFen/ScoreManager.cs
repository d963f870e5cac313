/*
 * Gives access to the shared ScoreManagerImpl instance as ScoreManager.instance.
 */
using UnityEngine;
using Priravex.Common;
using Priravex.BSM;

namespace TelleFen {
    public class ScoreManager : Singleton<ScoreManagerImpl> {

    }
}
