namespace GB
{
    /// <summary>
    /// The processor's registers and flags, holding the values they have after start-up. H and L
    /// are kept together as one 16-bit value.
    /// </summary>
    public class CPU
    {
        public long registerA = 0x01;
        public long registerB = 0x00;
        public long registerC = 0x13;
        public long registerD = 0x00;
        public long registerE = 0xD8;
        public long registersHL = 0x014D;
        public long programCounter = 0x0100;
        public long stackPointer = 0xFFFE;
        public bool flagZero = true;
        public bool flagSubtract = false;
        public bool flagHalfCarry = true;
        public bool flagCarry = true;
    }
}
