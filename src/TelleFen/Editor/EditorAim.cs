/*
 * Editor-side data component for aim objects; Populate adds nothing beyond the base behaviour.
 */
using UnityEngine;
using Priravex.Common;
using Priravex.Common.Data;

namespace TelleFen.Editor
{
	public class EditorAim : DBGameObject<AimData>
    {
        #region Public
        public override void Populate()
        {
            base.Populate();
        }
		#endregion
	}
}
