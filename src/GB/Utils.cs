namespace GB
{
    /// <summary>
    /// Narrowing helpers for the interpreters' byte and word results.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// A byte result, possibly negative or past 0xFF, as 0 to 0xFF.
        /// </summary>
        public static long Unsbtub(long value)
        {
            return value & 0xFF;
        }

        /// <summary>
        /// A word result, possibly negative or past 0xFFFF, as 0 to 0xFFFF.
        /// </summary>
        public static long Unswtuw(long value)
        {
            return value & 0xFFFF;
        }

        /// <summary>
        /// Any word, such as an address plus a signed offset, wrapped into 0 to 0xFFFF.
        /// </summary>
        public static long Nswtuw(long value)
        {
            return value & 0xFFFF;
        }

        /// <summary>
        /// An unsigned byte read as a signed one: 0x80 to 0xFF become -128 to -1.
        /// </summary>
        public static long Usbtsb(long value)
        {
            return (value > 0x7F) ? value - 0x100 : value;
        }
    }
}
