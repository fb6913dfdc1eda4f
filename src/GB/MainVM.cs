/*
 * Carries out one primary opcode on a Core. Execute accepts values 0 to 255, ignores any other
 * value, and switches to one private static handler per value. The handlers change core.cpu
 * registers and flags and reach memory through core.memory.Read and Write. They treat
 * programCounter as the address of the first operand byte and move it past whatever operands they
 * consume. Taken conditional branches add to core.CPUTicks; opcode 203 overwrites CPUTicks from
 * TICKTables.secondary and hands the next byte to ExtendedVM; opcode 118 can loop on
 * core.UpdateCore. H and L share the 16-bit registersHL: H is read as registersHL >> 8 and L as
 * registersHL & 0xFF.
 */
using System;

namespace GB
{
    /// <summary>
    /// Holds no fields. Every handler is static and works only on the Core argument, so Execute
    /// needs no instance and one class serves any number of cores.
    /// </summary>
    public class MainVM
    {
        /// <summary>
        /// The constructor does nothing; the work is done through the static Execute.
        /// </summary>
        public MainVM() {}
        /// <summary>
        /// Runs one opcode. op is a long, so the range test must come before the (int) cast.
        /// Without it, op = 0x100000005 would truncate to 5 and wrongly run Execute5. A value of
        /// 256 or -1 fails the test and returns without touching the core or raising an exception.
        /// </summary>
        public static void Execute(Core core, long op)
        {
            if((op >= 0) && (op <= 255))
            {
                switch((int)op)
                {
                    // Each case passes the same core unchanged to the handler whose number matches
                    // the case label.
                    case 0:   Execute0(core); break;
                    case 1:   Execute1(core); break;
                    case 2:   Execute2(core); break;
                    case 3:   Execute3(core); break;
                    case 4:   Execute4(core); break;
                    case 5:   Execute5(core); break;
                    case 6:   Execute6(core); break;
                    case 7:   Execute7(core); break;
                    case 8:   Execute8(core); break;
                    case 9:   Execute9(core); break;
                    case 10:  Execute10(core); break;
                    case 11:  Execute11(core); break;
                    case 12:  Execute12(core); break;
                    case 13:  Execute13(core); break;
                    case 14:  Execute14(core); break;
                    case 15:  Execute15(core); break;
                    case 16:  Execute16(core); break;
                    case 17:  Execute17(core); break;
                    case 18:  Execute18(core); break;
                    case 19:  Execute19(core); break;
                    case 20:  Execute20(core); break;
                    case 21:  Execute21(core); break;
                    case 22:  Execute22(core); break;
                    case 23:  Execute23(core); break;
                    case 24:  Execute24(core); break;
                    case 25:  Execute25(core); break;
                    case 26:  Execute26(core); break;
                    case 27:  Execute27(core); break;
                    case 28:  Execute28(core); break;
                    case 29:  Execute29(core); break;
                    case 30:  Execute30(core); break;
                    case 31:  Execute31(core); break;
                    case 32:  Execute32(core); break;
                    case 33:  Execute33(core); break;
                    case 34:  Execute34(core); break;
                    case 35:  Execute35(core); break;
                    case 36:  Execute36(core); break;
                    case 37:  Execute37(core); break;
                    case 38:  Execute38(core); break;
                    case 39:  Execute39(core); break;
                    case 40:  Execute40(core); break;
                    case 41:  Execute41(core); break;
                    case 42:  Execute42(core); break;
                    case 43:  Execute43(core); break;
                    case 44:  Execute44(core); break;
                    case 45:  Execute45(core); break;
                    case 46:  Execute46(core); break;
                    case 47:  Execute47(core); break;
                    case 48:  Execute48(core); break;
                    case 49:  Execute49(core); break;
                    case 50:  Execute50(core); break;
                    case 51:  Execute51(core); break;
                    case 52:  Execute52(core); break;
                    case 53:  Execute53(core); break;
                    case 54:  Execute54(core); break;
                    case 55:  Execute55(core); break;
                    case 56:  Execute56(core); break;
                    case 57:  Execute57(core); break;
                    case 58:  Execute58(core); break;
                    case 59:  Execute59(core); break;
                    case 60:  Execute60(core); break;
                    case 61:  Execute61(core); break;
                    case 62:  Execute62(core); break;
                    case 63:  Execute63(core); break;
                    case 64:  Execute64(core); break;
                    case 65:  Execute65(core); break;
                    case 66:  Execute66(core); break;
                    case 67:  Execute67(core); break;
                    case 68:  Execute68(core); break;
                    case 69:  Execute69(core); break;
                    case 70:  Execute70(core); break;
                    case 71:  Execute71(core); break;
                    case 72:  Execute72(core); break;
                    case 73:  Execute73(core); break;
                    case 74:  Execute74(core); break;
                    case 75:  Execute75(core); break;
                    case 76:  Execute76(core); break;
                    case 77:  Execute77(core); break;
                    case 78:  Execute78(core); break;
                    case 79:  Execute79(core); break;
                    case 80:  Execute80(core); break;
                    case 81:  Execute81(core); break;
                    case 82:  Execute82(core); break;
                    case 83:  Execute83(core); break;
                    case 84:  Execute84(core); break;
                    case 85:  Execute85(core); break;
                    case 86:  Execute86(core); break;
                    case 87:  Execute87(core); break;
                    case 88:  Execute88(core); break;
                    case 89:  Execute89(core); break;
                    case 90:  Execute90(core); break;
                    case 91:  Execute91(core); break;
                    case 92:  Execute92(core); break;
                    case 93:  Execute93(core); break;
                    case 94:  Execute94(core); break;
                    case 95:  Execute95(core); break;
                    case 96:  Execute96(core); break;
                    case 97:  Execute97(core); break;
                    case 98:  Execute98(core); break;
                    case 99:  Execute99(core); break;
                    case 100: Execute100(core); break;
                    case 101: Execute101(core); break;
                    case 102: Execute102(core); break;
                    case 103: Execute103(core); break;
                    case 104: Execute104(core); break;
                    case 105: Execute105(core); break;
                    case 106: Execute106(core); break;
                    case 107: Execute107(core); break;
                    case 108: Execute108(core); break;
                    case 109: Execute109(core); break;
                    case 110: Execute110(core); break;
                    case 111: Execute111(core); break;
                    case 112: Execute112(core); break;
                    case 113: Execute113(core); break;
                    case 114: Execute114(core); break;
                    case 115: Execute115(core); break;
                    case 116: Execute116(core); break;
                    case 117: Execute117(core); break;
                    case 118: Execute118(core); break;
                    case 119: Execute119(core); break;
                    case 120: Execute120(core); break;
                    case 121: Execute121(core); break;
                    case 122: Execute122(core); break;
                    case 123: Execute123(core); break;
                    case 124: Execute124(core); break;
                    case 125: Execute125(core); break;
                    case 126: Execute126(core); break;
                    case 127: Execute127(core); break;
                    case 128: Execute128(core); break;
                    case 129: Execute129(core); break;
                    case 130: Execute130(core); break;
                    case 131: Execute131(core); break;
                    case 132: Execute132(core); break;
                    case 133: Execute133(core); break;
                    case 134: Execute134(core); break;
                    case 135: Execute135(core); break;
                    case 136: Execute136(core); break;
                    case 137: Execute137(core); break;
                    case 138: Execute138(core); break;
                    case 139: Execute139(core); break;
                    case 140: Execute140(core); break;
                    case 141: Execute141(core); break;
                    case 142: Execute142(core); break;
                    case 143: Execute143(core); break;
                    case 144: Execute144(core); break;
                    case 145: Execute145(core); break;
                    case 146: Execute146(core); break;
                    case 147: Execute147(core); break;
                    case 148: Execute148(core); break;
                    case 149: Execute149(core); break;
                    case 150: Execute150(core); break;
                    case 151: Execute151(core); break;
                    case 152: Execute152(core); break;
                    case 153: Execute153(core); break;
                    case 154: Execute154(core); break;
                    case 155: Execute155(core); break;
                    case 156: Execute156(core); break;
                    case 157: Execute157(core); break;
                    case 158: Execute158(core); break;
                    case 159: Execute159(core); break;
                    case 160: Execute160(core); break;
                    case 161: Execute161(core); break;
                    case 162: Execute162(core); break;
                    case 163: Execute163(core); break;
                    case 164: Execute164(core); break;
                    case 165: Execute165(core); break;
                    case 166: Execute166(core); break;
                    case 167: Execute167(core); break;
                    case 168: Execute168(core); break;
                    case 169: Execute169(core); break;
                    case 170: Execute170(core); break;
                    case 171: Execute171(core); break;
                    case 172: Execute172(core); break;
                    case 173: Execute173(core); break;
                    case 174: Execute174(core); break;
                    case 175: Execute175(core); break;
                    case 176: Execute176(core); break;
                    case 177: Execute177(core); break;
                    case 178: Execute178(core); break;
                    case 179: Execute179(core); break;
                    case 180: Execute180(core); break;
                    case 181: Execute181(core); break;
                    case 182: Execute182(core); break;
                    case 183: Execute183(core); break;
                    case 184: Execute184(core); break;
                    case 185: Execute185(core); break;
                    case 186: Execute186(core); break;
                    case 187: Execute187(core); break;
                    case 188: Execute188(core); break;
                    case 189: Execute189(core); break;
                    case 190: Execute190(core); break;
                    case 191: Execute191(core); break;
                    case 192: Execute192(core); break;
                    case 193: Execute193(core); break;
                    case 194: Execute194(core); break;
                    case 195: Execute195(core); break;
                    case 196: Execute196(core); break;
                    case 197: Execute197(core); break;
                    case 198: Execute198(core); break;
                    case 199: Execute199(core); break;
                    case 200: Execute200(core); break;
                    case 201: Execute201(core); break;
                    case 202: Execute202(core); break;
                    case 203: Execute203(core); break;
                    case 204: Execute204(core); break;
                    case 205: Execute205(core); break;
                    case 206: Execute206(core); break;
                    case 207: Execute207(core); break;
                    case 208: Execute208(core); break;
                    case 209: Execute209(core); break;
                    case 210: Execute210(core); break;
                    case 211: Execute211(core); break;
                    case 212: Execute212(core); break;
                    case 213: Execute213(core); break;
                    case 214: Execute214(core); break;
                    case 215: Execute215(core); break;
                    case 216: Execute216(core); break;
                    case 217: Execute217(core); break;
                    case 218: Execute218(core); break;
                    case 219: Execute219(core); break;
                    case 220: Execute220(core); break;
                    case 221: Execute221(core); break;
                    case 222: Execute222(core); break;
                    case 223: Execute223(core); break;
                    case 224: Execute224(core); break;
                    case 225: Execute225(core); break;
                    case 226: Execute226(core); break;
                    case 227: Execute227(core); break;
                    case 228: Execute228(core); break;
                    case 229: Execute229(core); break;
                    case 230: Execute230(core); break;
                    case 231: Execute231(core); break;
                    case 232: Execute232(core); break;
                    case 233: Execute233(core); break;
                    case 234: Execute234(core); break;
                    case 235: Execute235(core); break;
                    case 236: Execute236(core); break;
                    case 237: Execute237(core); break;
                    case 238: Execute238(core); break;
                    case 239: Execute239(core); break;
                    case 240: Execute240(core); break;
                    case 241: Execute241(core); break;
                    case 242: Execute242(core); break;
                    case 243: Execute243(core); break;
                    case 244: Execute244(core); break;
                    case 245: Execute245(core); break;
                    case 246: Execute246(core); break;
                    case 247: Execute247(core); break;
                    case 248: Execute248(core); break;
                    case 249: Execute249(core); break;
                    case 250: Execute250(core); break;
                    case 251: Execute251(core); break;
                    case 252: Execute252(core); break;
                    case 253: Execute253(core); break;
                    case 254: Execute254(core); break;
                    case 255: Execute255(core); break;
                }
            }
        }
        /// <summary>
        /// Opcode 0 changes no register, flag or memory byte.
        /// </summary>
        private static void Execute0(Core core) {
        }
        /// <summary>
        /// Loads a 16-bit operand into B and C, low byte first. The byte at programCounter goes to
        /// C and the next byte to B, so operand bytes 0x34, 0x12 give B = 0x12 and C = 0x34. The +
        /// 1 address is masked, so an operand starting at 0xFFFF takes its high byte from 0x0000.
        /// programCounter then skips both bytes.
        /// </summary>
        private static void Execute1(Core core) {
            core.cpu.registerC = core.memory.Read(core.cpu.programCounter);
            core.cpu.registerB = core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF);
            core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
        }
        /// <summary>
        /// Stores A at the address built from B (high byte) and C (low byte). With B = 0xC0 and C =
        /// 0x10 the write goes to 0xC010. No flags change.
        /// </summary>
        private static void Execute2(Core core) {
            core.memory.Write((core.cpu.registerB << 8) + core.cpu.registerC, core.cpu.registerA);
        }
        /// <summary>
        /// Increments BC as one 16-bit value and splits it back into bytes. 0x00FF becomes B =
        /// 0x01, C = 0x00. 0xFFFF gives 0x10000, whose &gt;&gt; 8 is 0x100; the &amp; 0xFF on B
        /// wraps that to 0x00. No flags change.
        /// </summary>
        private static void Execute3(Core core) {
            long temp_var = (core.cpu.registerB << 8) + core.cpu.registerC + 1;
            core.cpu.registerB = (temp_var >> 8) & 0xFF;
            core.cpu.registerC = temp_var & 0xFF;
        }
        /// <summary>
        /// Increments B modulo 256. Zero is set when the result is 0. Half-carry is set when the
        /// new low nibble is 0, meaning bit 3 carried out (0x0F becomes 0x10). Subtract is cleared
        /// and carry keeps its value.
        /// </summary>
        private static void Execute4(Core core) {
            core.cpu.registerB = (core.cpu.registerB + 1) & 0xFF;
            core.cpu.flagZero = (core.cpu.registerB == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerB & 0xF) == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Decrements B through Utils.Unsbtub. Half-carry is set when the stored value's low nibble
        /// is 0xF, meaning the low nibble borrowed (0x10 becomes 0x0F). Subtract is set and carry
        /// keeps its value.
        /// </summary>
        private static void Execute5(Core core) {
            core.cpu.registerB = Utils.Unsbtub(core.cpu.registerB - 1);
            core.cpu.flagZero = (core.cpu.registerB == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerB & 0xF) == 0xF);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Copies the immediate byte at programCounter into B and steps programCounter past it,
        /// wrapping 0xFFFF to 0x0000.
        /// </summary>
        private static void Execute6(Core core) {
            core.cpu.registerB = core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Rotates A left by one bit. Old bit 7 goes both to carry and to bit 0, so 0x85 becomes
        /// 0x0B with carry set. Carry is read from the old A, so that line must run before A is
        /// reassigned. Zero is cleared even when A ends up 0; subtract and half-carry are cleared
        /// too.
        /// </summary>
        private static void Execute7(Core core) {
            core.cpu.flagCarry = ((core.cpu.registerA & 0x80) == 0x80);
            core.cpu.registerA = ((core.cpu.registerA << 1) & 0xFF) | (core.cpu.registerA >> 7);
            core.cpu.flagZero = core.cpu.flagSubtract = core.cpu.flagHalfCarry = false;
        }
        /// <summary>
        /// Stores stackPointer at the 16-bit operand address, low byte first. Writing stackPointer
        /// 0xFFF8 to 0xC000 puts 0xF8 at 0xC000 and 0xFF at 0xC001. The second address is masked,
        /// so an operand of 0xFFFF puts the high byte at 0x0000. programCounter skips both operand
        /// bytes.
        /// </summary>
        private static void Execute8(Core core) {
            long temp_var = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
            core.memory.Write(temp_var, core.cpu.stackPointer & 0xFF);
            core.memory.Write((temp_var + 1) & 0xFFFF, core.cpu.stackPointer >> 8);
            core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
        }
        /// <summary>
        /// Adds BC to HL as 16-bit values. Half-carry means a carry out of bit 11, found by adding
        /// only the low 12 bits. HL 0x0FFF plus BC 0x0001 gives 0x1000 &gt; 0xFFF, so half-carry is
        /// set, while carry (a full sum above 0xFFFF) stays clear. Zero keeps its value; subtract
        /// is cleared.
        /// </summary>
        private static void Execute9(Core core) {
            long n = (core.cpu.registerB << 8) + core.cpu.registerC;
            long hl = core.cpu.registersHL + n;
            core.cpu.flagHalfCarry = ((core.cpu.registersHL & 0xFFF) + (n & 0xFFF)) > 0xFFF;
            core.cpu.flagCarry = (hl > 0xFFFF);
            core.cpu.registersHL = hl & 0xFFFF;
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Loads A from the byte at address B:C; no flags change.
        /// </summary>
        private static void Execute10(Core core) {
            core.cpu.registerA = core.memory.Read((core.cpu.registerB << 8) + core.cpu.registerC);
        }
        /// <summary>
        /// Decrements BC as a pair. Utils.Unswtuw is applied to the 16-bit difference before it is
        /// split: B gets n &gt;&gt; 8 and C gets n &amp; 0xFF. No flags change.
        /// </summary>
        private static void Execute11(Core core) {
            long n = Utils.Unswtuw((core.cpu.registerB << 8) + core.cpu.registerC - 1);
            core.cpu.registerB = n >> 8;
            core.cpu.registerC = n & 0xFF;
        }
        /// <summary>
        /// Increments C with the flag rules of opcode 4; carry is untouched.
        /// </summary>
        private static void Execute12(Core core) {
            core.cpu.registerC = (core.cpu.registerC + 1) & 0xFF;
            core.cpu.flagZero = (core.cpu.registerC == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerC & 0xF) == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Decrements C with the flag rules of opcode 5.
        /// </summary>
        private static void Execute13(Core core) {
            core.cpu.registerC = Utils.Unsbtub(core.cpu.registerC - 1);
            core.cpu.flagZero = (core.cpu.registerC == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerC & 0xF) == 0xF);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Loads the immediate byte into C and advances programCounter by one.
        /// </summary>
        private static void Execute14(Core core) {
            core.cpu.registerC = core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Rotates A right by one bit. Bit 0 goes to carry and back in as bit 7 through (A &amp; 1)
        /// &lt;&lt; 7, so 0x01 becomes 0x80 with carry set. Zero, subtract and half-carry are
        /// cleared whatever the result.
        /// </summary>
        private static void Execute15(Core core) {
            core.cpu.flagCarry = ((core.cpu.registerA & 1) == 1);
            core.cpu.registerA = (core.cpu.registerA >> 1) + ((core.cpu.registerA & 1) << 7);
            core.cpu.flagZero = core.cpu.flagSubtract = core.cpu.flagHalfCarry = false;
        }
        /// <summary>
        /// Acts only when core.cGBC is set and bit 0 of memory[0xFF4D] is 1; otherwise no state
        /// changes. It flips bit 7 of that byte and sets core.multiplier to match. If bit 7 was
        /// set, multiplier becomes 1 and the bit is cleared; if it was clear, multiplier becomes 2
        /// and the bit is set. Bit 0 is then cleared, so running it again changes nothing until bit
        /// 0 is set once more. The array is written directly, not through memory.Write.
        /// </summary>
        private static void Execute16(Core core) {
            if(core.cGBC && ((core.memory.memory[0xFF4D] & 0x01) == 0x01))
            {
                if((core.memory.memory[0xFF4D] & 0x80) == 0x80)
                {
                    core.multiplier = 1;
                    core.memory.memory[0xFF4D] &= 0x7F;
                }
                else
                {
                    core.multiplier = 2;
                    core.memory.memory[0xFF4D] |= 0x80;
                }
                core.memory.memory[0xFF4D] &= 0xFE;
            }
        }
        /// <summary>
        /// Loads the 16-bit operand into D and E, taking E from the first byte, then skips both
        /// operand bytes.
        /// </summary>
        private static void Execute17(Core core) {
            core.cpu.registerE = core.memory.Read(core.cpu.programCounter);
            core.cpu.registerD = core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF);
            core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
        }
        /// <summary>
        /// Stores A at the address D:E; no flags change.
        /// </summary>
        private static void Execute18(Core core) {
            core.memory.Write((core.cpu.registerD << 8) + core.cpu.registerE, core.cpu.registerA);
        }
        /// <summary>
        /// Increments DE as a 16-bit pair. 0xFFFF wraps to D = 0, E = 0 through the &amp; 0xFF
        /// masks. No flags change.
        /// </summary>
        private static void Execute19(Core core) {
            long temp_var = (core.cpu.registerD << 8) + core.cpu.registerE + 1;
            core.cpu.registerD = (temp_var >> 8) & 0xFF;
            core.cpu.registerE = temp_var & 0xFF;
        }
        /// <summary>
        /// Increments D with the flag rules of opcode 4.
        /// </summary>
        private static void Execute20(Core core) {
            core.cpu.registerD = (core.cpu.registerD + 1) & 0xFF;
            core.cpu.flagZero = (core.cpu.registerD == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerD & 0xF) == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Decrements D with the flag rules of opcode 5.
        /// </summary>
        private static void Execute21(Core core) {
            core.cpu.registerD = Utils.Unsbtub(core.cpu.registerD - 1);
            core.cpu.flagZero = (core.cpu.registerD == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerD & 0xF) == 0xF);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Loads the immediate byte into D and skips it.
        /// </summary>
        private static void Execute22(Core core) {
            core.cpu.registerD = core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Rotates A left through carry. The old carry is saved in c before the flag is overwritten
        /// with bit 7, then shifted in as bit 0. A = 0x80 with carry clear gives A = 0x00 and carry
        /// set, with zero still cleared.
        /// </summary>
        private static void Execute23(Core core) {
            long c = (core.cpu.flagCarry) ? 0x01 : 0x00;
            core.cpu.flagCarry = ((core.cpu.registerA & 0x80) == 0x80);
            core.cpu.registerA = ((core.cpu.registerA << 1) & 0xFF) | c;
            core.cpu.flagZero = core.cpu.flagSubtract = core.cpu.flagHalfCarry = false;
        }
        /// <summary>
        /// Unconditional relative jump. The byte at programCounter goes through Utils.Usbtsb and is
        /// added to programCounter. The + 1 skips the operand byte itself, so the offset counts
        /// from the following instruction. With programCounter 0x0201 and an offset value of 3, the
        /// target is 0x0205. Utils.Nswtuw is applied to the sum.
        /// </summary>
        private static void Execute24(Core core) {
            core.cpu.programCounter = Utils.Nswtuw(core.cpu.programCounter + Utils.Usbtsb(core.memory.Read(core.cpu.programCounter)) + 1);
        }
        /// <summary>
        /// Adds DE to HL with the 12-bit half-carry and 16-bit carry rules of opcode 9.
        /// </summary>
        private static void Execute25(Core core) {
            long n = (core.cpu.registerD << 8) + core.cpu.registerE;
            long hl = core.cpu.registersHL + n;
            core.cpu.flagHalfCarry = ((core.cpu.registersHL & 0xFFF) + (n & 0xFFF)) > 0xFFF;
            core.cpu.flagCarry = (hl > 0xFFFF);
            core.cpu.registersHL = hl & 0xFFFF;
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Loads A from the byte at address D:E.
        /// </summary>
        private static void Execute26(Core core) {
            core.cpu.registerA = core.memory.Read((core.cpu.registerD << 8) + core.cpu.registerE);
        }
        /// <summary>
        /// Decrements DE as a pair, the same way opcode 11 does for BC.
        /// </summary>
        private static void Execute27(Core core) {
            long n = Utils.Unswtuw((core.cpu.registerD << 8) + core.cpu.registerE - 1);
            core.cpu.registerD = n >> 8;
            core.cpu.registerE = n & 0xFF;
        }
        /// <summary>
        /// Increments E with the flag rules of opcode 4.
        /// </summary>
        private static void Execute28(Core core) {
            core.cpu.registerE = (core.cpu.registerE + 1) & 0xFF;
            core.cpu.flagZero = (core.cpu.registerE == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerE & 0xF) == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Decrements E with the flag rules of opcode 5.
        /// </summary>
        private static void Execute29(Core core) {
            core.cpu.registerE = Utils.Unsbtub(core.cpu.registerE - 1);
            core.cpu.flagZero = (core.cpu.registerE == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerE & 0xF) == 0xF);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Loads the immediate byte into E.
        /// </summary>
        private static void Execute30(Core core) {
            core.cpu.registerE = core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Rotates A right through carry. The old carry enters as bit 7 (value 0x80) and bit 0
        /// becomes the new carry. A = 0x01 with carry set gives A = 0x80 with carry set.
        /// </summary>
        private static void Execute31(Core core) {
            long c = (core.cpu.flagCarry) ? 0x80 : 0x00;
            core.cpu.flagCarry = ((core.cpu.registerA & 0x01) == 0x01);
            core.cpu.registerA = (core.cpu.registerA >> 1) + c;
            core.cpu.flagZero = core.cpu.flagSubtract = core.cpu.flagHalfCarry = false;
        }
        /// <summary>
        /// Relative jump taken only when zero is clear. When taken, programCounter moves as in
        /// opcode 24 and CPUTicks is incremented, so a taken branch counts one more than a skipped
        /// one. When not taken, programCounter skips only the single operand byte.
        /// </summary>
        private static void Execute32(Core core) {
            if(!core.cpu.flagZero)
            {
                core.cpu.programCounter = Utils.Nswtuw(core.cpu.programCounter + Utils.Usbtsb(core.memory.Read(core.cpu.programCounter)) + 1);
                core.CPUTicks++;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            }
        }
        /// <summary>
        /// Loads HL whole from the two operand bytes, with the second byte as H. Bytes 0x00, 0xC0
        /// give HL = 0xC000.
        /// </summary>
        private static void Execute33(Core core) {
            core.cpu.registersHL = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
        }
        /// <summary>
        /// Stores A at HL, then increments HL; the write uses the address before the increment. The
        /// &amp; 0xFFFF rolls 0xFFFF over to 0x0000.
        /// </summary>
        private static void Execute34(Core core) {
            core.memory.Write(core.cpu.registersHL, core.cpu.registerA);
            core.cpu.registersHL = (core.cpu.registersHL + 1) & 0xFFFF;
        }
        /// <summary>
        /// Increments HL with 16-bit wrap; no flags change.
        /// </summary>
        private static void Execute35(Core core) {
            core.cpu.registersHL = (core.cpu.registersHL + 1) & 0xFFFF;
        }
        /// <summary>
        /// Increments H alone. The high byte is taken out, incremented modulo 256 and recombined
        /// with the unchanged low byte. HL 0xFF12 becomes 0x0012 with zero and half-carry set.
        /// Carry keeps its value.
        /// </summary>
        private static void Execute36(Core core) {
            long temp_var = ((core.cpu.registersHL >> 8) + 1) & 0xFF;
            core.cpu.flagZero = (temp_var == 0);
            core.cpu.flagHalfCarry = ((temp_var & 0xF) == 0);
            core.cpu.flagSubtract = false;
            core.cpu.registersHL = (temp_var << 8) + (core.cpu.registersHL & 0xFF);
        }
        /// <summary>
        /// Decrements H alone through Utils.Unsbtub and recombines it with L. Half-carry is set
        /// when H's new low nibble is 0xF (0x20 becomes 0x1F).
        /// </summary>
        private static void Execute37(Core core) {
            long temp_var = Utils.Unsbtub((core.cpu.registersHL >> 8) - 1);
            core.cpu.flagZero = (temp_var == 0);
            core.cpu.flagHalfCarry = ((temp_var & 0xF) == 0xF);
            core.cpu.flagSubtract = true;
            core.cpu.registersHL = (temp_var << 8) + (core.cpu.registersHL & 0xFF);
        }
        /// <summary>
        /// Loads the immediate byte into H, keeping L in the low byte of registersHL.
        /// </summary>
        private static void Execute38(Core core) {
            core.cpu.registersHL = (core.memory.Read(core.cpu.programCounter) << 8) + (core.cpu.registersHL & 0xFF);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Adjusts A by lookup in Data.DAATable. The index holds A in bits 0 to 7, carry in bit 8,
        /// half-carry in bit 9 and subtract in bit 10. A = 0x45 with only half-carry set reads
        /// entry 0x245. Indices reach 0x7FF, so the table must hold at least 0x800 entries.
        /// </summary>
        private static void Execute39(Core core) {
            long temp_var = core.cpu.registerA;
            if(core.cpu.flagCarry) {
                temp_var |= 0x100;
            }
            if(core.cpu.flagHalfCarry) {
                temp_var |= 0x200;
            }
            if(core.cpu.flagSubtract) {
                temp_var |= 0x400;
            }
            // temp_var is reassigned to the table entry inside this expression. A gets entry >> 8,
            // and the four lines below read flags from bits 7, 6, 5 and 4 of the entry rather than
            // the index.
            core.cpu.registerA = (temp_var = Data.DAATable[temp_var]) >> 8;
            core.cpu.flagZero = ((temp_var & 0x80) == 0x80);
            core.cpu.flagSubtract = ((temp_var & 0x40) == 0x40);
            core.cpu.flagHalfCarry = ((temp_var & 0x20) == 0x20);
            core.cpu.flagCarry = ((temp_var & 0x10) == 0x10);
        }
        /// <summary>
        /// Relative jump taken only when zero is set. When taken, CPUTicks gains one; otherwise the
        /// operand byte is skipped.
        /// </summary>
        private static void Execute40(Core core) {
            if(core.cpu.flagZero)
            {
                core.cpu.programCounter = Utils.Nswtuw(core.cpu.programCounter + Utils.Usbtsb(core.memory.Read(core.cpu.programCounter)) + 1);
                core.CPUTicks++;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            }
        }
        /// <summary>
        /// Doubles HL. Half-carry is set when the low 12 bits exceed 0x7FF, since doubling such a
        /// value passes 0xFFF. Carry is set when HL exceeds 0x7FFF. HL 0x0800 gives 0x1000 with
        /// half-carry set and carry clear. Both flags read the old HL, so they must be set before
        /// the assignment.
        /// </summary>
        private static void Execute41(Core core) {
            core.cpu.flagHalfCarry = ((core.cpu.registersHL & 0xFFF) > 0x7FF);
            core.cpu.flagCarry = (core.cpu.registersHL > 0x7FFF);
            core.cpu.registersHL = (2 * core.cpu.registersHL) & 0xFFFF;
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Loads A from the byte at HL, then increments HL with wrap.
        /// </summary>
        private static void Execute42(Core core) {
            core.cpu.registerA = core.memory.Read(core.cpu.registersHL);
            core.cpu.registersHL = (core.cpu.registersHL + 1) & 0xFFFF;
        }
        /// <summary>
        /// Decrements HL through Utils.Unswtuw; no flags change.
        /// </summary>
        private static void Execute43(Core core) {
            core.cpu.registersHL = Utils.Unswtuw(core.cpu.registersHL - 1);
        }
        /// <summary>
        /// Increments L alone. Masking registersHL + 1 with &amp; 0xFF keeps any carry out of L
        /// from reaching H. HL 0x12FF becomes 0x1200 with zero and half-carry set.
        /// </summary>
        private static void Execute44(Core core) {
            long temp = (core.cpu.registersHL + 1) & 0xFF;
            core.cpu.flagZero = (temp == 0);
            core.cpu.flagHalfCarry = ((temp & 0xF) == 0);
            core.cpu.flagSubtract = false;
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + temp;
        }
        /// <summary>
        /// Decrements L alone; &amp; 0xFF00 keeps H while the new low byte is added back.
        /// </summary>
        private static void Execute45(Core core) {
            long temp = Utils.Unsbtub((core.cpu.registersHL & 0xFF) - 1);
            core.cpu.flagZero = (temp == 0);
            core.cpu.flagHalfCarry = ((temp & 0xF) == 0xF);
            core.cpu.flagSubtract = true;
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + temp;
        }
        /// <summary>
        /// Loads the immediate byte into L, keeping H.
        /// </summary>
        private static void Execute46(Core core) {
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Complements A; XOR with 0xFF keeps the result within a byte. Subtract and half-carry are
        /// set; zero and carry keep their values.
        /// </summary>
        private static void Execute47(Core core) {
            core.cpu.registerA ^= 0xFF;
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = true;
        }
        /// <summary>
        /// Relative jump taken only when carry is clear; taken adds one to CPUTicks.
        /// </summary>
        private static void Execute48(Core core) {
            if(!core.cpu.flagCarry)
            {
                core.cpu.programCounter = Utils.Nswtuw(core.cpu.programCounter + Utils.Usbtsb(core.memory.Read(core.cpu.programCounter)) + 1);
                core.CPUTicks++;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            }
        }
        /// <summary>
        /// Loads stackPointer from the two operand bytes, low byte first, then skips them.
        /// </summary>
        private static void Execute49(Core core) {
            core.cpu.stackPointer = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
        }
        /// <summary>
        /// Stores A at HL, then decrements HL through Utils.Unswtuw.
        /// </summary>
        private static void Execute50(Core core) {
            core.memory.Write(core.cpu.registersHL, core.cpu.registerA);
            core.cpu.registersHL = Utils.Unswtuw(core.cpu.registersHL - 1);
        }
        /// <summary>
        /// Increments stackPointer with 16-bit wrap; no flags change.
        /// </summary>
        private static void Execute51(Core core) {
            core.cpu.stackPointer = (core.cpu.stackPointer + 1) & 0xFFFF;
        }
        /// <summary>
        /// Increments the byte at address HL. Both the read and the write go through core.memory,
        /// so any address handling in Read and Write applies to both halves. Flags follow opcode 4:
        /// a byte of 0xFF becomes 0x00 with zero and half-carry set.
        /// </summary>
        private static void Execute52(Core core) {
            long temp_var = (core.memory.Read(core.cpu.registersHL) + 1) & 0xFF;
            core.cpu.flagZero = (temp_var == 0);
            core.cpu.flagHalfCarry = ((temp_var & 0xF) == 0);
            core.cpu.flagSubtract = false;
            core.memory.Write(core.cpu.registersHL, temp_var);
        }
        /// <summary>
        /// Decrements the byte at HL through Utils.Unsbtub; flags follow opcode 5.
        /// </summary>
        private static void Execute53(Core core) {
            long temp_var = Utils.Unsbtub(core.memory.Read(core.cpu.registersHL) - 1);
            core.cpu.flagZero = (temp_var == 0);
            core.cpu.flagHalfCarry = ((temp_var & 0xF) == 0xF);
            core.cpu.flagSubtract = true;
            core.memory.Write(core.cpu.registersHL, temp_var);
        }
        /// <summary>
        /// Copies the immediate byte into memory at HL and skips the operand.
        /// </summary>
        private static void Execute54(Core core) {
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.programCounter));
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Sets carry and clears subtract and half-carry; zero keeps its value.
        /// </summary>
        private static void Execute55(Core core) {
            core.cpu.flagCarry = true;
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = false;
        }
        /// <summary>
        /// Relative jump taken only when carry is set; taken adds one to CPUTicks.
        /// </summary>
        private static void Execute56(Core core) {
            if(core.cpu.flagCarry)
            {
                core.cpu.programCounter = Utils.Nswtuw(core.cpu.programCounter + Utils.Usbtsb(core.memory.Read(core.cpu.programCounter)) + 1);
                core.CPUTicks++;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            }
        }
        /// <summary>
        /// Adds stackPointer to HL with the flag rules of opcode 9.
        /// </summary>
        private static void Execute57(Core core) {
            long temp_var = core.cpu.registersHL + core.cpu.stackPointer;
            core.cpu.flagHalfCarry = ((core.cpu.registersHL & 0xFFF) + (core.cpu.stackPointer & 0xFFF)) > 0xFFF;
            core.cpu.flagCarry = temp_var > 0xFFFF;
            core.cpu.registersHL = temp_var & 0xFFFF;
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Loads A from HL, then decrements HL.
        /// </summary>
        private static void Execute58(Core core) {
            core.cpu.registerA = core.memory.Read(core.cpu.registersHL);
            core.cpu.registersHL = Utils.Unswtuw(core.cpu.registersHL - 1);
        }
        /// <summary>
        /// Decrements stackPointer through Utils.Unswtuw; no flags change.
        /// </summary>
        private static void Execute59(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
        }
        /// <summary>
        /// Increments A with the flag rules of opcode 4.
        /// </summary>
        private static void Execute60(Core core) {
            core.cpu.registerA = (core.cpu.registerA + 1) & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Decrements A with the flag rules of opcode 5.
        /// </summary>
        private static void Execute61(Core core) {
            core.cpu.registerA = Utils.Unsbtub(core.cpu.registerA - 1);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) == 0xF);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Loads the immediate byte into A and skips it.
        /// </summary>
        private static void Execute62(Core core) {
            core.cpu.registerA = core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Inverts carry and clears subtract and half-carry; zero keeps its value.
        /// </summary>
        private static void Execute63(Core core) {
            core.cpu.flagCarry = !core.cpu.flagCarry;
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = false;
        }
        /// <summary>
        /// Leaves all state as it is. In the 64 to 71 run, which loads B, this slot's source would
        /// be B itself.
        /// </summary>
        private static void Execute64(Core core) {
        }
        /// <summary>
        /// Opcodes 65 to 71 load B from, in turn, C, D, E, H, L, the byte at HL, and A.
        /// </summary>
        private static void Execute65(Core core) {
            core.cpu.registerB = core.cpu.registerC;
        }
        private static void Execute66(Core core) {
            core.cpu.registerB = core.cpu.registerD;
        }
        private static void Execute67(Core core) {
            core.cpu.registerB = core.cpu.registerE;
        }
        /// <summary>
        /// H is the high byte of registersHL. The &gt;&gt; 8 yields a single byte only while
        /// registersHL stays at or below 0xFFFF.
        /// </summary>
        private static void Execute68(Core core) {
            core.cpu.registerB = core.cpu.registersHL >> 8;
        }
        /// <summary>
        /// L is the low byte, masked out of registersHL.
        /// </summary>
        private static void Execute69(Core core) {
            core.cpu.registerB = core.cpu.registersHL & 0xFF;
        }
        /// <summary>
        /// Reads the byte at address HL through core.memory.Read.
        /// </summary>
        private static void Execute70(Core core) {
            core.cpu.registerB = core.memory.Read(core.cpu.registersHL);
        }
        private static void Execute71(Core core) {
            core.cpu.registerB = core.cpu.registerA;
        }
        /// <summary>
        /// Opcodes 72 to 79 load C, using the same source order as 64 to 71. Opcode 73 is the empty
        /// slot where C would be its own source.
        /// </summary>
        private static void Execute72(Core core) {
            core.cpu.registerC = core.cpu.registerB;
        }
        private static void Execute73(Core core) {
        }
        private static void Execute74(Core core) {
            core.cpu.registerC = core.cpu.registerD;
        }
        private static void Execute75(Core core) {
            core.cpu.registerC = core.cpu.registerE;
        }
        private static void Execute76(Core core) {
            core.cpu.registerC = core.cpu.registersHL >> 8;
        }
        private static void Execute77(Core core) {
            core.cpu.registerC = core.cpu.registersHL & 0xFF;
        }
        private static void Execute78(Core core) {
            core.cpu.registerC = core.memory.Read(core.cpu.registersHL);
        }
        private static void Execute79(Core core) {
            core.cpu.registerC = core.cpu.registerA;
        }
        /// <summary>
        /// Opcodes 80 to 87 load D in the same source order; opcode 82 is the empty self-copy slot.
        /// </summary>
        private static void Execute80(Core core) {
            core.cpu.registerD = core.cpu.registerB;
        }
        private static void Execute81(Core core) {
            core.cpu.registerD = core.cpu.registerC;
        }
        private static void Execute82(Core core) {
        }
        private static void Execute83(Core core) {
            core.cpu.registerD = core.cpu.registerE;
        }
        private static void Execute84(Core core) {
            core.cpu.registerD = core.cpu.registersHL >> 8;
        }
        private static void Execute85(Core core) {
            core.cpu.registerD = core.cpu.registersHL & 0xFF;
        }
        private static void Execute86(Core core) {
            core.cpu.registerD = core.memory.Read(core.cpu.registersHL);
        }
        private static void Execute87(Core core) {
            core.cpu.registerD = core.cpu.registerA;
        }
        /// <summary>
        /// Opcodes 88 to 95 load E in the same source order; opcode 91 is the empty self-copy slot.
        /// </summary>
        private static void Execute88(Core core) {
            core.cpu.registerE = core.cpu.registerB;
        }
        private static void Execute89(Core core) {
            core.cpu.registerE = core.cpu.registerC;
        }
        private static void Execute90(Core core) {
            core.cpu.registerE = core.cpu.registerD;
        }
        private static void Execute91(Core core) {
        }
        private static void Execute92(Core core) {
            core.cpu.registerE = core.cpu.registersHL >> 8;
        }
        private static void Execute93(Core core) {
            core.cpu.registerE = core.cpu.registersHL & 0xFF;
        }
        private static void Execute94(Core core) {
            core.cpu.registerE = core.memory.Read(core.cpu.registersHL);
        }
        private static void Execute95(Core core) {
            core.cpu.registerE = core.cpu.registerA;
        }
        /// <summary>
        /// Opcodes 96 to 103 load H. Each shifts the source into bits 8 to 15 and keeps L from
        /// registersHL &amp; 0xFF. With HL 0x1234 and B 0xAB, HL becomes 0xAB34.
        /// </summary>
        private static void Execute96(Core core) {
            core.cpu.registersHL = (core.cpu.registerB << 8) + (core.cpu.registersHL & 0xFF);
        }
        private static void Execute97(Core core) {
            core.cpu.registersHL = (core.cpu.registerC << 8) + (core.cpu.registersHL & 0xFF);
        }
        private static void Execute98(Core core) {
            core.cpu.registersHL = (core.cpu.registerD << 8) + (core.cpu.registersHL & 0xFF);
        }
        private static void Execute99(Core core) {
            core.cpu.registersHL = (core.cpu.registerE << 8) + (core.cpu.registersHL & 0xFF);
        }
        private static void Execute100(Core core) {
        }
        /// <summary>
        /// Copies L into H: HL 0x1234 becomes 0x3434.
        /// </summary>
        private static void Execute101(Core core) {
            core.cpu.registersHL = ((core.cpu.registersHL & 0xFF) << 8) + (core.cpu.registersHL & 0xFF);
        }
        /// <summary>
        /// Loads H from the byte at the current HL. The address and the kept L both come from the
        /// old registersHL, which is only replaced at the end. HL 0xC000 holding 0x7F becomes
        /// 0x7F00.
        /// </summary>
        private static void Execute102(Core core) {
            core.cpu.registersHL = (core.memory.Read(core.cpu.registersHL) << 8) + (core.cpu.registersHL & 0xFF);
        }
        private static void Execute103(Core core) {
            core.cpu.registersHL = (core.cpu.registerA << 8) + (core.cpu.registersHL & 0xFF);
        }
        /// <summary>
        /// Opcodes 104 to 111 load L. &amp; 0xFF00 keeps H, and the source byte is added as the new
        /// low byte.
        /// </summary>
        private static void Execute104(Core core) {
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + core.cpu.registerB;
        }
        private static void Execute105(Core core) {
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + core.cpu.registerC;
        }
        private static void Execute106(Core core) {
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + core.cpu.registerD;
        }
        private static void Execute107(Core core) {
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + core.cpu.registerE;
        }
        /// <summary>
        /// Copies H into L: HL 0x1234 becomes 0x1212.
        /// </summary>
        private static void Execute108(Core core) {
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + (core.cpu.registersHL >> 8);
        }
        private static void Execute109(Core core) {
        }
        /// <summary>
        /// Loads L from the byte at HL, reading with the old HL before L is replaced.
        /// </summary>
        private static void Execute110(Core core) {
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + core.memory.Read(core.cpu.registersHL);
        }
        private static void Execute111(Core core) {
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + core.cpu.registerA;
        }
        /// <summary>
        /// Opcodes 112 to 117 and 119 store B, C, D, E, H, L and A at the address in HL, going
        /// through core.memory.Write.
        /// </summary>
        private static void Execute112(Core core) {
            core.memory.Write(core.cpu.registersHL, core.cpu.registerB);
        }
        private static void Execute113(Core core) {
            core.memory.Write(core.cpu.registersHL, core.cpu.registerC);
        }
        private static void Execute114(Core core) {
            core.memory.Write(core.cpu.registersHL, core.cpu.registerD);
        }
        private static void Execute115(Core core) {
            core.memory.Write(core.cpu.registersHL, core.cpu.registerE);
        }
        /// <summary>
        /// Stores H at address HL, so HL 0xC012 writes 0xC0 to 0xC012.
        /// </summary>
        private static void Execute116(Core core) {
            core.memory.Write(core.cpu.registersHL, core.cpu.registersHL >> 8);
        }
        private static void Execute117(Core core) {
            core.memory.Write(core.cpu.registersHL, core.cpu.registersHL & 0xFF);
        }
        /// <summary>
        /// Sets core.halt and keeps advancing the core until a requested bit appears. The exception
        /// is untilEnable equal to 1: then programCounter steps back one byte so this same opcode
        /// is fetched again, and nothing else happens.
        /// </summary>
        private static void Execute118(Core core) {
            if(core.untilEnable == 1) {
                core.cpu.programCounter = Utils.Nswtuw(core.cpu.programCounter - 1);
            }
            else
            {
                // Sets skipPCIncrement only when all of these hold: the core was not already
                // halted, IME is false, cGBC is false, and bits 0 to 4 of memory[0xFF0F] &
                // memory[0xFFFF] have any bit set. The test runs before halt is set true, so
                // !core.halt reflects the state before this opcode.
                if(!core.halt && !core.IME && !core.cGBC && ((core.memory.memory[0xFF0F] & core.memory.memory[0xFFFF] & 0x1F) > 0x00))
                {
                    core.skipPCIncrement = true;
                }
                core.halt = true;
                // Loops while halt stays set and bit 0 of stopEmulator is 0. Each pass first looks
                // for a requested bit; if none is found, it sets CPUTicks to 1, calls UpdateCore
                // and tests again.
                while(core.halt && ((core.stopEmulator & 0x1) == 0))
                {
                    long interrupts = 0;
                    long currentmask = 0x01;
                    // Takes the bits common to both bytes. They are read fresh on each pass, so
                    // changes made during UpdateCore are seen.
                    long triggered = core.memory.memory[0xFFFF] & core.memory.memory[0xFF0F];
                    // Scans bits 0 to 4 of triggered, lowest first; the first set bit clears halt
                    // and returns. Bits 5 to 7 are never examined. With triggered = 0x04, masks
                    // 0x01 and 0x02 fail and mask 0x04 returns on the third pass.
                    while(interrupts < 0x05)
                    {
                        if((currentmask & triggered) == currentmask)
                        {
                            core.halt = false;
                            return;
                        }
                        // ++interrupts runs before the shift, so the mask goes 0x02, 0x04, 0x08,
                        // 0x10. After 0x10 fails, interrupts reaches 5 and the scan ends.
                        currentmask = 0x01 << (int)(++interrupts);
                    }
                    // Assigns rather than adds, so each UpdateCore call here is made with CPUTicks
                    // equal to exactly 1.
                    core.CPUTicks = 1;
                    core.UpdateCore();
                }
                // Reached when the loop ends without the scan returning: either halt was cleared
                // during UpdateCore or bit 0 of stopEmulator became 1. Callers then receive an
                // Exception whose message is HALT_OVERRUN.
                throw new Exception("HALT_OVERRUN");
            }
        }
        private static void Execute119(Core core) {
            core.memory.Write(core.cpu.registersHL, core.cpu.registerA);
        }
        /// <summary>
        /// Opcodes 120 to 127 load A from B, C, D, E, H, L and the byte at HL. Opcode 127, which
        /// would copy A to itself, is empty.
        /// </summary>
        private static void Execute120(Core core) {
            core.cpu.registerA = core.cpu.registerB;
        }
        private static void Execute121(Core core) {
            core.cpu.registerA = core.cpu.registerC;
        }
        private static void Execute122(Core core) {
            core.cpu.registerA = core.cpu.registerD;
        }
        private static void Execute123(Core core) {
            core.cpu.registerA = core.cpu.registerE;
        }
        private static void Execute124(Core core) {
            core.cpu.registerA = core.cpu.registersHL >> 8;
        }
        private static void Execute125(Core core) {
            core.cpu.registerA = core.cpu.registersHL & 0xFF;
        }
        private static void Execute126(Core core) {
            core.cpu.registerA = core.memory.Read(core.cpu.registersHL);
        }
        private static void Execute127(Core core) {
        }
        /// <summary>
        /// Opcodes 128 to 135 add a source to A. The sum's low nibble is smaller than A's low
        /// nibble only when bits 0 to 3 carried out. A 0x0F plus B 0x01 gives 0x10, and nibble 0
        /// &lt; 0xF sets half-carry. Carry means a sum above 0xFF. Zero is taken from the masked
        /// result; subtract is cleared.
        /// </summary>
        private static void Execute128(Core core) {
            long temphalfadd = core.cpu.registerA + core.cpu.registerB;
            core.cpu.flagHalfCarry = ((temphalfadd & 0xF) < (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd > 0xFF);
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        private static void Execute129(Core core) {
            long temphalfadd = core.cpu.registerA + core.cpu.registerC;
            core.cpu.flagHalfCarry = ((temphalfadd & 0xF) < (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd > 0xFF);
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        private static void Execute130(Core core) {
            long temphalfadd = core.cpu.registerA + core.cpu.registerD;
            core.cpu.flagHalfCarry = ((temphalfadd & 0xF) < (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd > 0xFF);
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        private static void Execute131(Core core) {
            long temphalfadd = core.cpu.registerA + core.cpu.registerE;
            core.cpu.flagHalfCarry = ((temphalfadd & 0xF) < (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd > 0xFF);
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        private static void Execute132(Core core) {
            long temphalfadd = core.cpu.registerA + (core.cpu.registersHL >> 8);
            core.cpu.flagHalfCarry = ((temphalfadd & 0xF) < (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd > 0xFF);
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        private static void Execute133(Core core) {
            long temphalfadd = core.cpu.registerA + (core.cpu.registersHL & 0xFF);
            core.cpu.flagHalfCarry = ((temphalfadd & 0xF) < (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd > 0xFF);
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// The byte at HL is read once, so memory is accessed a single time for this add.
        /// </summary>
        private static void Execute134(Core core) {
            long temphalfadd = core.cpu.registerA + core.memory.Read(core.cpu.registersHL);
            core.cpu.flagHalfCarry = ((temphalfadd & 0xF) < (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd > 0xFF);
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Doubles A and tests the result the same way. A 0x88 gives 0x110: half-carry is set (0
        /// &lt; 8), carry is set, and A becomes 0x10.
        /// </summary>
        private static void Execute135(Core core) {
            long temphalfadd = core.cpu.registerA * 0x02;
            core.cpu.flagHalfCarry = ((temphalfadd & 0xF) < (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd > 0xFF);
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Opcodes 136 to 143 add a source plus the carry flag to A. Both the sum and the nibble
        /// test read flagCarry before it is reassigned, so the line order matters. A 0x0F, B 0x00
        /// with carry set gives 0x10: half-carry is set and carry is cleared.
        /// </summary>
        private static void Execute136(Core core) {
            long temphalfadd = core.cpu.registerA + core.cpu.registerB + ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) + (core.cpu.registerB & 0xF) + ((core.cpu.flagCarry) ? 1 : 0)) > 0xF);
            core.cpu.flagCarry = temphalfadd > 0xFF;
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        private static void Execute137(Core core) {
            long temphalfadd = core.cpu.registerA + core.cpu.registerC + ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) + (core.cpu.registerC & 0xF) + ((core.cpu.flagCarry) ? 1 : 0)) > 0xF);
            core.cpu.flagCarry = temphalfadd > 0xFF;
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        private static void Execute138(Core core) {
            long temphalfadd = core.cpu.registerA + core.cpu.registerD + ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) + (core.cpu.registerD & 0xF) + ((core.cpu.flagCarry) ? 1 : 0)) > 0xF);
            core.cpu.flagCarry = temphalfadd > 0xFF;
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        private static void Execute139(Core core) {
            long temphalfadd = core.cpu.registerA + core.cpu.registerE + ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) + (core.cpu.registerE & 0xF) + ((core.cpu.flagCarry) ? 1 : 0)) > 0xF);
            core.cpu.flagCarry = temphalfadd > 0xFF;
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// H is taken out once into temphl, so the sum and the half-carry test use the same byte.
        /// </summary>
        private static void Execute140(Core core) {
            long temphl = core.cpu.registersHL >> 8;
            long temphalfadd = core.cpu.registerA + temphl + ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) + (temphl & 0xF) + ((core.cpu.flagCarry) ? 1 : 0)) > 0xF);
            core.cpu.flagCarry = temphalfadd > 0xFF;
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        private static void Execute141(Core core) {
            long temphl = core.cpu.registersHL & 0xFF;
            long temphalfadd = core.cpu.registerA + temphl + ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) + (temphl & 0xF) + ((core.cpu.flagCarry) ? 1 : 0)) > 0xF);
            core.cpu.flagCarry = temphalfadd > 0xFF;
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// The byte at HL is read once and reused for both the sum and the nibble test.
        /// </summary>
        private static void Execute142(Core core) {
            long temphl = core.memory.Read(core.cpu.registersHL);
            long temphalfadd = core.cpu.registerA + temphl + ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) + (temphl & 0xF) + ((core.cpu.flagCarry) ? 1 : 0)) > 0xF);
            core.cpu.flagCarry = temphalfadd > 0xFF;
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Doubles A and adds carry. The nibble test adds A's low nibble to itself plus the
        /// incoming carry.
        /// </summary>
        private static void Execute143(Core core) {
            long temphalfadd = core.cpu.registerA * 0x02 + ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) + (core.cpu.registerA & 0xF) + ((core.cpu.flagCarry) ? 1 : 0)) > 0xF);
            core.cpu.flagCarry = temphalfadd > 0xFF;
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Opcodes 144 to 151 subtract a source from A. Half-carry marks a borrow from bit 4, that
        /// is, A's low nibble is below the source's. Carry marks a negative difference. A 0x10
        /// minus B 0x01: nibble 0 &lt; 1 sets half-carry, the difference 0x0F is positive so carry
        /// is clear, and A = 0x0F after Utils.Unsbtub.
        /// </summary>
        private static void Execute144(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerB;
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) < (core.cpu.registerB & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute145(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerC;
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) < (core.cpu.registerC & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute146(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerD;
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) < (core.cpu.registerD & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute147(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerE;
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) < (core.cpu.registerE & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute148(Core core) {
            long temphl = core.cpu.registersHL >> 8;
            long temphalfadd = core.cpu.registerA - temphl;
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) < (temphl & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// The nibble test uses registersHL &amp; 0xF, which equals the low nibble of temphl (the L
        /// byte).
        /// </summary>
        private static void Execute149(Core core) {
            long temphl = core.cpu.registersHL & 0xFF;
            long temphalfadd = core.cpu.registerA - temphl;
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) < (core.cpu.registersHL & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute150(Core core) {
            long temphl = core.memory.Read(core.cpu.registersHL);
            long temphalfadd = core.cpu.registerA - temphl;
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) < (temphl & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Subtracting A from itself always gives 0. A is cleared, zero and subtract are set, and
        /// half-carry and carry are cleared without reading any source.
        /// </summary>
        private static void Execute151(Core core) {
            core.cpu.registerA = 0;
            core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
            core.cpu.flagZero = core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Opcodes 152 to 159 subtract a source plus the carry flag from A. The nibble difference
        /// includes the incoming borrow and must be computed before flagCarry is reassigned. A
        /// 0x10, B 0x00 with carry set: 0 - 0 - 1 &lt; 0 sets half-carry, and the difference 0x0F
        /// leaves carry clear.
        /// </summary>
        private static void Execute152(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerB - ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) - (core.cpu.registerB & 0xF) - ((core.cpu.flagCarry) ? 1 : 0)) < 0);
            core.cpu.flagCarry = temphalfadd < 0;
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute153(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerC - ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) - (core.cpu.registerC & 0xF) - ((core.cpu.flagCarry) ? 1 : 0)) < 0);
            core.cpu.flagCarry = temphalfadd < 0;
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute154(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerD - ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) - (core.cpu.registerD & 0xF) - ((core.cpu.flagCarry) ? 1 : 0)) < 0);
            core.cpu.flagCarry = temphalfadd < 0;
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute155(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerE - ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) - (core.cpu.registerE & 0xF) - ((core.cpu.flagCarry) ? 1 : 0)) < 0);
            core.cpu.flagCarry = temphalfadd < 0;
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute156(Core core) {
            long temphl = core.cpu.registersHL >> 8;
            long temphalfadd = core.cpu.registerA - temphl - ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) - (temphl & 0xF) - ((core.cpu.flagCarry) ? 1 : 0)) < 0);
            core.cpu.flagCarry = temphalfadd < 0;
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// As in opcode 149, registersHL &amp; 0xF stands for L's low nibble.
        /// </summary>
        private static void Execute157(Core core) {
            long temphl = core.cpu.registersHL & 0xFF;
            long temphalfadd = core.cpu.registerA - temphl - ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) - (core.cpu.registersHL & 0xF) - ((core.cpu.flagCarry) ? 1 : 0)) < 0);
            core.cpu.flagCarry = temphalfadd < 0;
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute158(Core core) {
            long temphl = core.memory.Read(core.cpu.registersHL);
            long temphalfadd = core.cpu.registerA - temphl - ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) - (temphl & 0xF) - ((core.cpu.flagCarry) ? 1 : 0)) < 0);
            core.cpu.flagCarry = temphalfadd < 0;
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// A minus A minus carry depends only on carry. With carry set, the result is -1: A becomes
        /// 0xFF, subtract, half-carry and carry are set, and zero is cleared. Otherwise A becomes 0
        /// with zero and subtract set.
        /// </summary>
        private static void Execute159(Core core) {
            if(core.cpu.flagCarry)
            {
                core.cpu.flagZero = false;
                core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = true;
                core.cpu.registerA = 0xFF;
            }
            else
            {
                core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
                core.cpu.flagSubtract = core.cpu.flagZero = true;
                core.cpu.registerA = 0x00;
            }
        }
        /// <summary>
        /// Opcodes 160 to 167 AND a source into A. Half-carry is set on every AND, subtract and
        /// carry are cleared, and zero comes from the result.
        /// </summary>
        private static void Execute160(Core core) {
            core.cpu.registerA = core.cpu.registerA & core.cpu.registerB;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = core.cpu.flagCarry = false;
        }
        private static void Execute161(Core core) {
            core.cpu.registerA = core.cpu.registerA & core.cpu.registerC;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = core.cpu.flagCarry = false;
        }
        private static void Execute162(Core core) {
            core.cpu.registerA = core.cpu.registerA & core.cpu.registerD;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = core.cpu.flagCarry = false;
        }
        private static void Execute163(Core core) {
            core.cpu.registerA = core.cpu.registerA & core.cpu.registerE;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = core.cpu.flagCarry = false;
        }
        private static void Execute164(Core core) {
            core.cpu.registerA = core.cpu.registerA & (core.cpu.registersHL >> 8);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = core.cpu.flagCarry = false;
        }
        private static void Execute165(Core core) {
            core.cpu.registerA = core.cpu.registerA & (core.cpu.registersHL & 0xFF);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = core.cpu.flagCarry = false;
        }
        private static void Execute166(Core core) {
            core.cpu.registerA = core.cpu.registerA & core.memory.Read(core.cpu.registersHL);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = core.cpu.flagCarry = false;
        }
        /// <summary>
        /// A AND A equals A, so only the flags are written.
        /// </summary>
        private static void Execute167(Core core) {
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = core.cpu.flagCarry = false;
        }
        /// <summary>
        /// Opcodes 168 to 175 XOR a source into A. Subtract, half-carry and carry are cleared; zero
        /// comes from the result.
        /// </summary>
        private static void Execute168(Core core) {
            core.cpu.registerA ^= core.cpu.registerB;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
        }
        private static void Execute169(Core core) {
            core.cpu.registerA ^= core.cpu.registerC;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
        }
        private static void Execute170(Core core) {
            core.cpu.registerA ^= core.cpu.registerD;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
        }
        private static void Execute171(Core core) {
            core.cpu.registerA ^= core.cpu.registerE;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
        }
        private static void Execute172(Core core) {
            core.cpu.registerA ^= core.cpu.registersHL >> 8;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
        }
        private static void Execute173(Core core) {
            core.cpu.registerA ^= core.cpu.registersHL & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
        }
        private static void Execute174(Core core) {
            core.cpu.registerA ^= core.memory.Read(core.cpu.registersHL);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
        }
        /// <summary>
        /// A XOR A is always 0, so A is cleared and zero set directly.
        /// </summary>
        private static void Execute175(Core core) {
            core.cpu.registerA = 0;
            core.cpu.flagZero = true;
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
        }
        /// <summary>
        /// Opcodes 176 to 183 OR a source into A; of the four flags, only zero can end up set.
        /// </summary>
        private static void Execute176(Core core) {
            core.cpu.registerA = core.cpu.registerA | core.cpu.registerB;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagCarry = core.cpu.flagHalfCarry = false;
        }
        private static void Execute177(Core core) {
            core.cpu.registerA = core.cpu.registerA | core.cpu.registerC;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagCarry = core.cpu.flagHalfCarry = false;
        }
        private static void Execute178(Core core) {
            core.cpu.registerA = core.cpu.registerA | core.cpu.registerD;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagCarry = core.cpu.flagHalfCarry = false;
        }
        private static void Execute179(Core core) {
            core.cpu.registerA = core.cpu.registerA | core.cpu.registerE;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagCarry = core.cpu.flagHalfCarry = false;
        }
        private static void Execute180(Core core) {
            core.cpu.registerA = core.cpu.registerA | (core.cpu.registersHL >> 8);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagCarry = core.cpu.flagHalfCarry = false;
        }
        private static void Execute181(Core core) {
            core.cpu.registerA = core.cpu.registerA | (core.cpu.registersHL & 0xFF);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagCarry = core.cpu.flagHalfCarry = false;
        }
        private static void Execute182(Core core) {
            core.cpu.registerA = core.cpu.registerA | core.memory.Read(core.cpu.registersHL);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagCarry = core.cpu.flagHalfCarry = false;
        }
        /// <summary>
        /// A OR A equals A, so only the flags are recomputed.
        /// </summary>
        private static void Execute183(Core core) {
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = core.cpu.flagCarry = core.cpu.flagHalfCarry = false;
        }
        /// <summary>
        /// Opcodes 184 to 191 compare A with a source by subtracting without storing; A is not
        /// written. Half-carry is set when the low nibble of Utils.Unsbtub(difference) exceeds A's
        /// low nibble, meaning bit 3 borrowed. A 0x10 against B 0x01 gives 0x0F, and 0xF &gt; 0
        /// sets half-carry. Zero tests the raw difference, which is 0 only when the two values are
        /// equal.
        /// </summary>
        private static void Execute184(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerB;
            core.cpu.flagHalfCarry = ((Utils.Unsbtub(temphalfadd) & 0xF) > (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.flagZero = (temphalfadd == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute185(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerC;
            core.cpu.flagHalfCarry = ((Utils.Unsbtub(temphalfadd) & 0xF) > (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.flagZero = (temphalfadd == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute186(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerD;
            core.cpu.flagHalfCarry = ((Utils.Unsbtub(temphalfadd) & 0xF) > (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.flagZero = (temphalfadd == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute187(Core core) {
            long temphalfadd = core.cpu.registerA - core.cpu.registerE;
            core.cpu.flagHalfCarry = ((Utils.Unsbtub(temphalfadd) & 0xF) > (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.flagZero = (temphalfadd == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute188(Core core) {
            long temphalfadd = core.cpu.registerA - (core.cpu.registersHL >> 8);
            core.cpu.flagHalfCarry = ((Utils.Unsbtub(temphalfadd) & 0xF) > (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.flagZero = (temphalfadd == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute189(Core core) {
            long temphalfadd = core.cpu.registerA - (core.cpu.registersHL & 0xFF);
            core.cpu.flagHalfCarry = ((Utils.Unsbtub(temphalfadd) & 0xF) > (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.flagZero = (temphalfadd == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute190(Core core) {
            long temphalfadd = core.cpu.registerA - core.memory.Read(core.cpu.registersHL);
            core.cpu.flagHalfCarry = ((Utils.Unsbtub(temphalfadd) & 0xF) > (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.flagZero = (temphalfadd == 0);
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Comparing A with itself always finds equality: zero and subtract are set, half-carry and
        /// carry are cleared.
        /// </summary>
        private static void Execute191(Core core) {
            core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
            core.cpu.flagZero = core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Returns when zero is clear. It pops programCounter, moves stackPointer up by two and
        /// adds 3 to CPUTicks. Stack bytes 0x34, 0x12 at 0xFFFC give programCounter 0x1234 and
        /// stackPointer 0xFFFE. When not taken nothing changes, since this opcode reads no operand.
        /// </summary>
        private static void Execute192(Core core) {
            if(!core.cpu.flagZero)
            {
                // The low byte is at stackPointer and the high byte at stackPointer + 1, the
                // reverse of the push order. The + 1 is masked, so a pop at 0xFFFF reads its high
                // byte from 0x0000.
                core.cpu.programCounter = (core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.stackPointer);
                core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
                core.CPUTicks += 3;
            }
        }
        /// <summary>
        /// Pops BC: C from stackPointer, B from the next address, then stackPointer rises by 2.
        /// This undoes the push of opcode 197.
        /// </summary>
        private static void Execute193(Core core) {
            core.cpu.registerC = core.memory.Read(core.cpu.stackPointer);
            core.cpu.registerB = core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF);
            core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
        }
        /// <summary>
        /// Absolute jump when zero is clear. programCounter is loaded from the two operand bytes,
        /// low byte first, and CPUTicks gains one. When not taken, programCounter skips both
        /// operand bytes.
        /// </summary>
        private static void Execute194(Core core) {
            if(!core.cpu.flagZero)
            {
                core.cpu.programCounter = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
                core.CPUTicks++;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
            }
        }
        /// <summary>
        /// Unconditional absolute jump to the little-endian operand; CPUTicks is not adjusted.
        /// </summary>
        private static void Execute195(Core core) {
            core.cpu.programCounter = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
        }
        /// <summary>
        /// Call when zero is clear. The target is read before programCounter advances, because the
        /// return address pushed must be the instruction after the two operand bytes. Each push
        /// decrements stackPointer and then writes, high byte first. programCounter 0x1234 with
        /// stackPointer 0xFFFE puts 0x12 at 0xFFFD and 0x34 at 0xFFFC, matching the pop order of
        /// opcode 201. A taken call adds 3 to CPUTicks.
        /// </summary>
        private static void Execute196(Core core) {
            if(!core.cpu.flagZero)
            {
                long temp_var = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
                core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
                // programCounter already points past the operands here, and that address is the
                // one saved as the return address.
                core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
                core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
                core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
                // The jump happens only after both pushes, because the pushes read programCounter.
                core.cpu.programCounter = temp_var;
                core.CPUTicks += 3;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
            }
        }
        /// <summary>
        /// Pushes BC: B goes to stackPointer - 1 and C to stackPointer - 2, leaving stackPointer
        /// pointing at C.
        /// </summary>
        private static void Execute197(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.registerB);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.registerC);
        }
        /// <summary>
        /// Adds the immediate byte to A with the flag rules of opcodes 128 to 135, then skips the
        /// operand.
        /// </summary>
        private static void Execute198(Core core) {
            long temphalfadd = core.cpu.registerA + core.memory.Read(core.cpu.programCounter);
            core.cpu.flagHalfCarry = ((temphalfadd & 0xF) < (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temphalfadd > 0xFF);
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Pushes programCounter, which already addresses the next instruction because this opcode
        /// has no operand, then jumps to 0x0000. Opcodes 207, 215, 223, 231, 239, 247 and 255 do
        /// the same with targets 0x08 through 0x38 in steps of 8.
        /// </summary>
        private static void Execute199(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
            core.cpu.programCounter = 0x00;
        }
        /// <summary>
        /// Returns when zero is set, with the pop and the +3 tick cost of opcode 192.
        /// </summary>
        private static void Execute200(Core core) {
            if(core.cpu.flagZero)
            {
                core.cpu.programCounter = (core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.stackPointer);
                core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
                core.CPUTicks += 3;
            }
        }
        /// <summary>
        /// Unconditional return: pops programCounter with no tick adjustment.
        /// </summary>
        private static void Execute201(Core core) {
            core.cpu.programCounter = (core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.stackPointer);
            core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
        }
        /// <summary>
        /// Absolute jump when zero is set; taken adds one to CPUTicks.
        /// </summary>
        private static void Execute202(Core core) {
            if(core.cpu.flagZero)
            {
                core.cpu.programCounter = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
                core.CPUTicks++;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
            }
        }
        /// <summary>
        /// Runs a two-byte opcode. The second byte is read at programCounter, programCounter steps
        /// past it, CPUTicks is replaced with TICKTables.secondary[secondaryOpcode], and then
        /// ExtendedVM.Execute runs with that byte.
        /// </summary>
        private static void Execute203(Core core) {
            long secondaryOpcode = core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            // Assigns rather than adds, so any count already in CPUTicks is replaced. The opcode
            // byte indexes the table directly, so the table needs an entry for every value Read
            // can return.
            core.CPUTicks = TICKTables.secondary[secondaryOpcode];
            ExtendedVM.Execute(core, secondaryOpcode);
        }
        /// <summary>
        /// Call when zero is set, with the push sequence and +3 tick cost of opcode 196.
        /// </summary>
        private static void Execute204(Core core) {
            if(core.cpu.flagZero)
            {
                long temp_var = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
                core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
                core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
                core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
                core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
                core.cpu.programCounter = temp_var;
                core.CPUTicks += 3;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
            }
        }
        /// <summary>
        /// Unconditional call with the same target read and push order as opcode 196, without a
        /// tick adjustment.
        /// </summary>
        private static void Execute205(Core core) {
            long temp_var = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
            core.cpu.programCounter = temp_var;
        }
        /// <summary>
        /// Adds the immediate byte plus carry to A with the rules of opcodes 136 to 143. The
        /// operand is read once into temp_var.
        /// </summary>
        private static void Execute206(Core core) {
            long temp_var = core.memory.Read(core.cpu.programCounter);
            long temphalfadd = core.cpu.registerA + temp_var + ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) + (temp_var & 0xF) + ((core.cpu.flagCarry) ? 1 : 0)) > 0xF;
            core.cpu.flagCarry = temphalfadd > 0xFF;
            core.cpu.registerA = temphalfadd & 0xFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = false;
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        private static void Execute207(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
            core.cpu.programCounter = 0x08;
        }
        /// <summary>
        /// Returns when carry is clear.
        /// </summary>
        private static void Execute208(Core core) {
            if(!core.cpu.flagCarry)
            {
                core.cpu.programCounter = (core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.stackPointer);
                core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
                core.CPUTicks += 3;
            }
        }
        /// <summary>
        /// Pops DE: E from stackPointer, D from the next byte.
        /// </summary>
        private static void Execute209(Core core) {
            core.cpu.registerE = core.memory.Read(core.cpu.stackPointer);
            core.cpu.registerD = core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF);
            core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
        }
        /// <summary>
        /// Absolute jump when carry is clear.
        /// </summary>
        private static void Execute210(Core core) {
            if(!core.cpu.flagCarry)
            {
                core.cpu.programCounter = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
                core.CPUTicks++;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
            }
        }
        /// <summary>
        /// Opcode 211 changes no state. Opcodes 219, 221, 227, 228, 235, 236, 237, 244, 252 and 253
        /// are likewise empty.
        /// </summary>
        private static void Execute211(Core core) {
        }
        /// <summary>
        /// Call when carry is clear.
        /// </summary>
        private static void Execute212(Core core) {
            if(!core.cpu.flagCarry)
            {
                long temp_var = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
                core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
                core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
                core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
                core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
                core.cpu.programCounter = temp_var;
                core.CPUTicks += 3;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
            }
        }
        /// <summary>
        /// Pushes DE with D first, so E ends at the lower address.
        /// </summary>
        private static void Execute213(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.registerD);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.registerE);
        }
        /// <summary>
        /// Subtracts the immediate byte from A with the flags of opcodes 144 to 151. programCounter
        /// advances between storing A and setting zero; neither line reads the other's value, so
        /// the order does not change the result.
        /// </summary>
        private static void Execute214(Core core) {
            long temp_var = core.memory.Read(core.cpu.programCounter);
            long temphalfadd = core.cpu.registerA - temp_var;
            core.cpu.flagHalfCarry = ((core.cpu.registerA & 0xF) < (temp_var & 0xF));
            core.cpu.flagCarry = (temphalfadd < 0);
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute215(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
            core.cpu.programCounter = 0x10;
        }
        /// <summary>
        /// Returns when carry is set.
        /// </summary>
        private static void Execute216(Core core) {
            if(core.cpu.flagCarry)
            {
                core.cpu.programCounter = (core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.stackPointer);
                core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
                core.CPUTicks += 3;
            }
        }
        /// <summary>
        /// Unconditional return that also sets untilEnable to 2, the same value opcode 251 sets.
        /// </summary>
        private static void Execute217(Core core) {
            core.cpu.programCounter = (core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.stackPointer);
            core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
            core.untilEnable = 2;
        }
        /// <summary>
        /// Absolute jump when carry is set.
        /// </summary>
        private static void Execute218(Core core) {
            if(core.cpu.flagCarry)
            {
                core.cpu.programCounter = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
                core.CPUTicks++;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
            }
        }
        private static void Execute219(Core core) {
        }
        /// <summary>
        /// Call when carry is set.
        /// </summary>
        private static void Execute220(Core core) {
            if(core.cpu.flagCarry)
            {
                long temp_var = (core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter);
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
                core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
                core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
                core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
                core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
                core.cpu.programCounter = temp_var;
                core.CPUTicks += 3;
            }
            else
            {
                core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
            }
        }
        private static void Execute221(Core core) {
        }
        /// <summary>
        /// Subtracts the immediate byte plus carry from A with the rules of opcodes 152 to 159.
        /// </summary>
        private static void Execute222(Core core) {
            long temp_var = core.memory.Read(core.cpu.programCounter);
            long temphalfadd = core.cpu.registerA - temp_var - ((core.cpu.flagCarry) ? 1 : 0);
            core.cpu.flagHalfCarry = (((core.cpu.registerA & 0xF) - (temp_var & 0xF) - ((core.cpu.flagCarry) ? 1 : 0)) < 0);
            core.cpu.flagCarry = temphalfadd < 0;
            core.cpu.registerA = Utils.Unsbtub(temphalfadd);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagSubtract = true;
        }
        private static void Execute223(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
            core.cpu.programCounter = 0x18;
        }
        /// <summary>
        /// Stores A at 0xFF00 plus the immediate byte, so every target lies between 0xFF00 and
        /// 0xFFFF; operand 0x80 writes to 0xFF80.
        /// </summary>
        private static void Execute224(Core core) {
            core.memory.Write(0xFF00 + core.memory.Read(core.cpu.programCounter), core.cpu.registerA);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Pops HL whole, taking the low byte from stackPointer.
        /// </summary>
        private static void Execute225(Core core) {
            core.cpu.registersHL = (core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.stackPointer);
            core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
        }
        /// <summary>
        /// Stores A at 0xFF00 + C.
        /// </summary>
        private static void Execute226(Core core) {
            core.memory.Write(0xFF00 + core.cpu.registerC, core.cpu.registerA);
        }
        private static void Execute227(Core core) {
        }
        private static void Execute228(Core core) {
        }
        /// <summary>
        /// Pushes HL with H first, so L ends at the lower address.
        /// </summary>
        private static void Execute229(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.registersHL >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.registersHL & 0xFF);
        }
        /// <summary>
        /// ANDs the immediate byte into A with the flags of opcodes 160 to 167.
        /// </summary>
        private static void Execute230(Core core) {
            core.cpu.registerA = core.cpu.registerA & core.memory.Read(core.cpu.programCounter);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = core.cpu.flagCarry = false;
        }
        private static void Execute231(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
            core.cpu.programCounter = 0x20;
        }
        /// <summary>
        /// Adds the operand byte, after Utils.Usbtsb, to stackPointer. Bits 8 and 4 of stackPointer
        /// ^ operand ^ result hold the carries into those bits, which set carry and half-carry.
        /// stackPointer 0x00FF plus 1 gives 0x0100; 0xFF ^ 0x01 ^ 0x100 = 0x1FE has bits 8 and 4
        /// set, so both flags are set. Zero and subtract are cleared.
        /// </summary>
        private static void Execute232(Core core) {
            long temp_ep = Utils.Usbtsb(core.memory.Read(core.cpu.programCounter));
            long temp_var = Utils.Nswtuw(core.cpu.stackPointer + temp_ep);
            core.cpu.flagCarry = (((core.cpu.stackPointer ^ temp_ep ^ temp_var) & 0x100) == 0x100);
            core.cpu.flagHalfCarry = (((core.cpu.stackPointer ^ temp_ep ^ temp_var) & 0x10) == 0x10);
            core.cpu.stackPointer = temp_var;
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            core.cpu.flagZero = core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Jumps to the address in HL; no operand is read and no flag changes.
        /// </summary>
        private static void Execute233(Core core) {
            core.cpu.programCounter = core.cpu.registersHL;
        }
        /// <summary>
        /// Stores A at the 16-bit operand address, then skips both operand bytes.
        /// </summary>
        private static void Execute234(Core core) {
            core.memory.Write((core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter), core.cpu.registerA);
            core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
        }
        private static void Execute235(Core core) {
        }
        private static void Execute236(Core core) {
        }
        private static void Execute237(Core core) {
        }
        /// <summary>
        /// XORs the immediate byte into A with the flags of opcodes 168 to 175.
        /// </summary>
        private static void Execute238(Core core) {
            core.cpu.registerA = core.cpu.registerA ^ core.memory.Read(core.cpu.programCounter);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            core.cpu.flagSubtract = core.cpu.flagHalfCarry = core.cpu.flagCarry = false;
        }
        private static void Execute239(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
            core.cpu.programCounter = 0x28;
        }
        /// <summary>
        /// Loads A from 0xFF00 plus the immediate byte.
        /// </summary>
        private static void Execute240(Core core) {
            core.cpu.registerA = core.memory.Read(0xFF00 + core.memory.Read(core.cpu.programCounter));
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
        }
        /// <summary>
        /// Pops A and the flags. Bits 7, 6, 5 and 4 of the lower byte become zero, subtract,
        /// half-carry and carry, and bits 0 to 3 are dropped. The byte above becomes A. This
        /// mirrors the layout written by opcode 245.
        /// </summary>
        private static void Execute241(Core core) {
            long temp_f = core.memory.Read(core.cpu.stackPointer);
            core.cpu.flagZero = ((temp_f & 0x80) == 0x80);
            core.cpu.flagSubtract = ((temp_f & 0x40) == 0x40);
            core.cpu.flagHalfCarry = ((temp_f & 0x20) == 0x20);
            core.cpu.flagCarry = ((temp_f & 0x10) == 0x10);
            core.cpu.registerA = core.memory.Read((core.cpu.stackPointer + 1) & 0xFFFF);
            core.cpu.stackPointer = (core.cpu.stackPointer + 2) & 0xFFFF;
        }
        /// <summary>
        /// Loads A from 0xFF00 + C.
        /// </summary>
        private static void Execute242(Core core) {
            core.cpu.registerA = core.memory.Read(0xFF00 + core.cpu.registerC);
        }
        /// <summary>
        /// Clears core.IME and sets untilEnable to 0, overwriting any 2 left by opcode 251 or 217.
        /// </summary>
        private static void Execute243(Core core) {
            core.IME = false;
            core.untilEnable = 0x00;
        }
        private static void Execute244(Core core) {
        }
        /// <summary>
        /// Pushes A, then a flag byte with zero in bit 7, subtract in bit 6, half-carry in bit 5
        /// and carry in bit 4. Bits 0 to 3 are written as 0, so zero and carry alone give 0x90.
        /// </summary>
        private static void Execute245(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.registerA);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, ((core.cpu.flagZero) ? 0x80 : 0) + ((core.cpu.flagSubtract) ? 0x40 : 0) + ((core.cpu.flagHalfCarry) ? 0x20 : 0) + ((core.cpu.flagCarry) ? 0x10 : 0));
        }
        /// <summary>
        /// ORs the immediate byte into A with the flags of opcodes 176 to 183.
        /// </summary>
        private static void Execute246(Core core) {
            core.cpu.registerA = core.cpu.registerA | core.memory.Read(core.cpu.programCounter);
            core.cpu.flagZero = (core.cpu.registerA == 0);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            core.cpu.flagSubtract = core.cpu.flagCarry = core.cpu.flagHalfCarry = false;
        }
        private static void Execute247(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
            core.cpu.programCounter = 0x30;
        }
        /// <summary>
        /// Sets HL to stackPointer plus the operand after Utils.Usbtsb, leaving stackPointer
        /// unchanged. The flags use the XOR bit test of opcode 232, applied to the new HL.
        /// </summary>
        private static void Execute248(Core core) {
            long temp_ep = Utils.Usbtsb(core.memory.Read(core.cpu.programCounter));
            core.cpu.registersHL = Utils.Nswtuw(core.cpu.stackPointer + temp_ep);
            core.cpu.flagCarry = (((core.cpu.stackPointer ^ temp_ep ^ core.cpu.registersHL) & 0x100) == 0x100);
            core.cpu.flagHalfCarry = (((core.cpu.stackPointer ^ temp_ep ^ core.cpu.registersHL) & 0x10) == 0x10);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            core.cpu.flagZero = core.cpu.flagSubtract = false;
        }
        /// <summary>
        /// Copies HL into stackPointer; no flags change.
        /// </summary>
        private static void Execute249(Core core) {
            core.cpu.stackPointer = core.cpu.registersHL;
        }
        /// <summary>
        /// Loads A from the 16-bit operand address, then skips both operand bytes.
        /// </summary>
        private static void Execute250(Core core) {
            core.cpu.registerA = core.memory.Read((core.memory.Read((core.cpu.programCounter + 1) & 0xFFFF) << 8) + core.memory.Read(core.cpu.programCounter));
            core.cpu.programCounter = (core.cpu.programCounter + 2) & 0xFFFF;
        }
        /// <summary>
        /// Sets untilEnable to 2 and nothing else; this handler does not write IME.
        /// </summary>
        private static void Execute251(Core core) {
            core.untilEnable = 2;
        }
        private static void Execute252(Core core) {
        }
        private static void Execute253(Core core) {
        }
        /// <summary>
        /// Compares A with the immediate byte as opcodes 184 to 191 do. A is not written; only the
        /// flags and programCounter change.
        /// </summary>
        private static void Execute254(Core core) {
            long temp_var = core.cpu.registerA - core.memory.Read(core.cpu.programCounter);
            core.cpu.flagHalfCarry = ((Utils.Unsbtub(temp_var) & 0xF) > (core.cpu.registerA & 0xF));
            core.cpu.flagCarry = (temp_var < 0);
            core.cpu.flagZero = (temp_var == 0);
            core.cpu.programCounter = (core.cpu.programCounter + 1) & 0xFFFF;
            core.cpu.flagSubtract = true;
        }
        /// <summary>
        /// Pushes programCounter and jumps to 0x38, like opcode 199.
        /// </summary>
        private static void Execute255(Core core) {
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter >> 8);
            core.cpu.stackPointer = Utils.Unswtuw(core.cpu.stackPointer - 1);
            core.memory.Write(core.cpu.stackPointer, core.cpu.programCounter & 0xFF);
            core.cpu.programCounter = 0x38;
        }
    }
}
