namespace AutoMate
{
    /// <summary>
    /// Condition.ToType, as RuleSettings.ToType: 0 the listed addresses, 1 only me, 2 me with
    /// others, 3 nobody inside the organisation, 4 someone inside it.
    /// </summary>
    public enum PropAddressTypes
    {
        patList = 0,
        patMe = 1,
        patMeOnly = 2,
        patNoneInternal = 3,
        patAllInternal = 4
    }
}
