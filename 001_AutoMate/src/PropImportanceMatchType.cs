namespace AutoMate
{
    /// <summary>
    /// Condition.Importance: 0 to 2 are Outlook's low, normal and high; a larger value means
    /// importance is not tested.
    /// </summary>
    public enum PropImportanceMatchType
    {
        iFlagStatusHigh = 2
    }
}
