/*
 * Singleton<ShooterManagerImpl> subclass declaring nothing of its own.
 */
using UnityEngine;

namespace TelleFen
{
	public class ShooterManager : Singleton<ShooterManagerImpl>
	{
		
	}
}
