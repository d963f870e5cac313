/*
 * Win condition display for a cleared board; its init and refresh simply run the base
 * WinConditionUIController behaviour.
 */
using UnityEngine;

namespace Priravex.Common.UI
{
    public class CleanBoardWinConditionUIController : WinConditionUIController
    {
        protected override void InitControllers()
        {
            base.InitControllers();
        }

        public override void Refresh()
        {
            base.Refresh();
        }
    }
}
