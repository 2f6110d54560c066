namespace AutoMate
{
    /// <summary>
    /// Condition.AttachmentStatus, as RuleSettings.Attachments: 0 ignored, 1 none, 2 one or more.
    /// </summary>
    public enum AttachMatchType
    {
        amNoAttachments = 1,
        amHasAttachments = 2
    }
}
