namespace AutoMate
{
    /// <summary>
    /// Rules.RuleType values the rule engine branches on (the same numbers as
    /// RuleSettings.RuleType).
    /// </summary>
    public enum RuleTypes
    {
        IncomingEmail = 0,
        ON_RECEIVE = 0,
        OutgoingEmail = 1,
        AfterReply = 3,
        MissingMessage = 7,
        DigestList = 8,
        Duplicates = 9,
        InlineResponses = 10,
        TrackReply = 11
    }
}
