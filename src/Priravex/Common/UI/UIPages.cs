namespace Priravex.Common.UI
{
    /// <summary>
    /// Star mission pop-ups; each value is its PopUpType number.
    /// </summary>
    public enum UIPages
    {
        StoryOpenRewardReceiptPopUp = (int)PopUpType.OpenReward,
        StarMissionOverviewPopUp = (int)PopUpType.MissionStarInProgress
    }
}
