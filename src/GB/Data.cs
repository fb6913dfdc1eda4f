namespace GB
{
    public static class Data
    {
        /// <summary>
        /// Decimal adjust results, indexed by A plus 0x100 for carry, 0x200 for half carry and
        /// 0x400 for subtract. Each entry is the new A times 0x100 plus the new flags (0x80 zero,
        /// 0x40 subtract, 0x20 half carry, 0x10 carry).
        /// </summary>
        public static readonly long[] DAATable = BuildDAATable();

        private static long[] BuildDAATable()
        {
            long[] table = new long[0x800];
            for (long index = 0; index < 0x800; index++)
            {
                long a = index & 0xFF;
                bool carry = (index & 0x100) == 0x100;
                bool halfCarry = (index & 0x200) == 0x200;
                bool subtract = (index & 0x400) == 0x400;
                long correction = 0;
                if (halfCarry || (!subtract && (a & 0xF) > 9))
                {
                    correction |= 0x06;
                }
                if (carry || (!subtract && a > 0x99))
                {
                    correction |= 0x60;
                    carry = true;
                }
                a = (subtract ? a - correction : a + correction) & 0xFF;
                table[index] = (a << 8) + ((a == 0) ? 0x80 : 0) + (subtract ? 0x40 : 0) + (carry ? 0x10 : 0);
            }
            return table;
        }
    }
}
