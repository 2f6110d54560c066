namespace AutoMate
{
    public static class StringExtensions
    {
        /// <summary>
        /// The first maxLength characters of value; a shorter or null value is returned as it is.
        /// </summary>
        public static string Truncate(this string value, int maxLength)
        {
            if (value == null || value.Length <= maxLength)
                return value;
            return value.Substring(0, maxLength);
        }
    }
}
