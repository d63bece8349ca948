namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Which delivery channels a recipient list is limited to.
    /// </summary>
    public enum RecipientModeType
    {
        EmailAndDistributionLists,
        /// <summary>The name ControlRecipients uses for EmailAndDistributionLists.</summary>
        All = EmailAndDistributionLists,
        EmailOnly,
        SMSOnly,
        VoiceOnly
    }
}
