namespace AutoMate
{
    /// <summary>
    /// RuleGroups.RuleGroupID values; the quick rules that file messages go into group 1.
    /// </summary>
    public enum RuleGroups
    {
        Movers = 1
    }
}
