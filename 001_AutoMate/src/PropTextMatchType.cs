namespace AutoMate
{
    /// <summary>
    /// The subject, message and category clauses of a Condition. 4 is a regular expression for
    /// subject and message, and "any category set" for categories.
    /// </summary>
    public enum PropTextMatchType
    {
        tmAnd = 0,
        tmOr = 1,
        tmNotContain = 2,
        tmIsEmpty = 3,
        tmRegEx = 4,
        tmNotEmpty = 4,
        tmHTMLBodyContains = 5
    }
}
