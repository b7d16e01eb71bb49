namespace evlxnqqnpwnpexg
{
    /// <summary>
    /// Accessor of the strings that the program keeps hidden, each found by its offset. The
    /// hidden strings are not part of this source, so every offset gives an empty string.
    /// </summary>
    public static class mailvGwQZqxNuDGq
    {
        public static string decrypt(int offset)
        {
            return string.Empty;
        }
    }
}
