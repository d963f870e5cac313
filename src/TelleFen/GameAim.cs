/*
 * Component type that aim prefabs carry; AimFactory loads and instantiates it.
 */
using DG.Tweening;
using UnityEngine;

namespace TelleFen
{
	public class GameAim : MonoBehaviour
	{
		#region Public


        #endregion
    }
}
