using UnityEngine;

namespace Priravex.Common
{
	/// <summary>
	/// Warms up the assigned shader variants at start; none assigned means no warm-up.
	/// </summary>
	public class ShaderWarmup : MonoBehaviour
	{
		#region Members

		public ShaderVariantCollection shaderVariants;

		#endregion


		#region UnityMethods

		protected void Start()
		{
			if (shaderVariants != null)
			{
				shaderVariants.WarmUp();
			}
		}

		#endregion
	}
}
