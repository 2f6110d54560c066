namespace AutoMate
{
    /// <summary>
    /// A folder-creation mode (MoveFolderCreateMode and the like) packs the first name part in
    /// the low byte, the second part (the same codes) in the next byte and the separator in the
    /// third, as the folder options dialog writes them.
    /// </summary>
    public enum AutoCreatedFolders
    {
        NONE = 0,
        FromAddress = 1,
        ToAddress = 2,
        RecvMonthYear = 3,
        RecvMonthSlashYear = 4,
        RecvYearMonth = 5,
        RecvYear = 6,
        Category = 7,
        RecvYearQuarter = 8,
        RecvQuarterYear = 9,
        FromDomain = 16,
        SourcePath = 17,
        Counter1 = 18,
        Counter2 = 19,
        Counter3 = 20,
        Counter4 = 21,
        Counter5 = 22,
        ToDomain = 23,
        FromCompany = 24,
        FromDisplayName = 25,
        ToCompany = 32,
        ToDisplayName = 33,
        Extracted = 34,

        NoSeparator = 0x800000,
        SpaceSeparator = 0x900000,
        HyphenSeparator = 0xA00000,
        UnderscoreSeparator = 0xB00000,

        PrimaryFolderOnly = 0x0000FF,
        SecondaryFolderOnly = 0x00FF00,
        SeparatorOnly = 0xFF0000
    }
}
