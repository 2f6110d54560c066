namespace AutoMate
{
    /// <summary>
    /// Condition.PropertyMatchType: 0 every condition must match, 1 any one of them.
    /// </summary>
    public enum ConditionMatchType
    {
        ConditionMatchAll = 0
    }
}
