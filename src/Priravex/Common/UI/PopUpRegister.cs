namespace Priravex.Common.UI
{
    /// <summary>
    /// The level info pop-ups; VYP are the ones with the video and the offer. Each value is the
    /// PopUpType number of the pop-up it names.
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
