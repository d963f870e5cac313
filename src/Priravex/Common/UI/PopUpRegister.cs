namespace Priravex.Common.UI
{
    /// <summary>
    /// Level info pop-ups by layout (VYP: with offer and video); each value is its PopUpType number.
    /// </summary>
    public enum PopUpRegister
    {
        LevelInfo = (int)PopUpType.LevelInfo,
        LevelInfoVYP = (int)PopUpType.LevelInfoOfferAndVideo,
        LevelInfoSaga = (int)PopUpType.SagaLevelInfo,
        LevelInfoSagaVYP = (int)PopUpType.SagaLevelInfoOfferAndVideo,
        LevelInfoDifficult = (int)PopUpType.LevelInfoHard,
        LevelInfoDifficultVYP = (int)PopUpType.LevelInfoHardVideoAndOffer
    }
}
