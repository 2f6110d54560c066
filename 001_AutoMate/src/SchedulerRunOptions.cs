namespace AutoMate
{
    /// <summary>
    /// Rules.RuleRunMode, as RuleSettings.RunMode; 4 runs the rule every RunEveryTime hours.
    /// </summary>
    public enum SchedulerRunOptions
    {
        Hourly = 4
    }
}
