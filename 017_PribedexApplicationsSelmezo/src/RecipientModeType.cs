namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Which delivery channels a recipient list is limited to.
    /// </summary>
    public enum RecipientModeType
    {
        EmailAndDistributionLists,
        EmailOnly,
        SMSOnly,
        VoiceOnly
    }
}
