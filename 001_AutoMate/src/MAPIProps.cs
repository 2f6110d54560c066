namespace AutoMate
{
    /// <summary>
    /// MAPI property tags (id in the high 16 bits, type in the low 16 bits) used in table
    /// columns and restrictions.
    /// </summary>
    public enum MAPIProps
    {
        PR_MESSAGE_CLASS = 0x001A001E,
        PR_MESSAGE_DELIVERY_TIME = 0x0E060040,
        PR_ENTRYID = 0x0FFF0102
    }
}
