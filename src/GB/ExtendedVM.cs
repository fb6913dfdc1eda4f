/*
 * Runs one instruction from a 256-entry extended opcode table against the processor state reached
 * through core.cpu and core.memory. Execute takes an opcode number, ignores anything outside
 * 0x00–0xFF, and hands every other value to its own private static handler. Each handler reads and
 * writes registers and flags, and the (HL) forms also read and write the byte at address
 * registersHL. The opcodes fall into four blocks of 64: rotates, shifts and nibble swaps at
 * 0x00–0x3F, bit tests at 0x40–0x7F, bit clears at 0x80–0xBF and bit sets at 0xC0–0xFF. H and L
 * are not separate fields: they share registersHL, with H in bits 8–15 and L in bits 0–7, so their
 * handlers mask and shift the pair.
 */
namespace GB
{
    /// <summary>
    /// Declares no fields, and all of its behaviour lives in static methods that take the Core to
    /// act on, so an instance carries no state of its own.
    /// </summary>
    class ExtendedVM
    {
        /// <summary>
        /// Does nothing; the handlers below are static and keep no per-instance data, so creating
        /// an instance has no effect on execution.
        /// </summary>
        public ExtendedVM()
        {

        }

        // Static methods
        public static void Execute(Core core, long op)
        {
            // Opcodes below zero or above 0xFF return at once without touching registers, flags or
            // memory. A caller passing a wider value such as 0x1CB therefore gets a silent no-op
            // rather than an error.
            if (op < 0 || op > 0xFF)
            {
                return;
            }

            // Each case calls the handler whose decimal number equals the opcode, e.g. 0x46 goes
            // to Execute70. The range check has already run and every value from 0x00 to 0xFF has
            // a case, so the switch needs no default branch.
            switch (op)
            {
                // First block, 0x00–0x3F. Bits 3–5 of the opcode pick the operation in rows of
                // eight (RLC, RRC, RL, RR, SLA, SRA, SWAP, SRL), and bits 0–2 pick the operand in
                // the order B, C, D, E, H, L, (HL), A. E.g. 0x1A = 00 011 010 is row 3 (RR) with
                // operand 2 (D), which is Execute26.
                case 0x00:
                    Execute0(core);
                    break;

                case 0x01:
                    Execute1(core);
                    break;

                case 0x02:
                    Execute2(core);
                    break;

                case 0x03:
                    Execute3(core);
                    break;

                case 0x04:
                    Execute4(core);
                    break;

                case 0x05:
                    Execute5(core);
                    break;

                case 0x06:
                    Execute6(core);
                    break;

                case 0x07:
                    Execute7(core);
                    break;

                case 0x08:
                    Execute8(core);
                    break;

                case 0x09:
                    Execute9(core);
                    break;

                case 0x0a:
                    Execute10(core);
                    break;

                case 0x0b:
                    Execute11(core);
                    break;

                case 0x0c:
                    Execute12(core);
                    break;

                case 0x0d:
                    Execute13(core);
                    break;

                case 0x0e:
                    Execute14(core);
                    break;

                case 0x0f:
                    Execute15(core);
                    break;

                case 0x10:
                    Execute16(core);
                    break;

                case 0x11:
                    Execute17(core);
                    break;

                case 0x12:
                    Execute18(core);
                    break;

                case 0x13:
                    Execute19(core);
                    break;

                case 0x14:
                    Execute20(core);
                    break;

                case 0x15:
                    Execute21(core);
                    break;

                case 0x16:
                    Execute22(core);
                    break;

                case 0x17:
                    Execute23(core);
                    break;

                case 0x18:
                    Execute24(core);
                    break;

                case 0x19:
                    Execute25(core);
                    break;

                case 0x1a:
                    Execute26(core);
                    break;

                case 0x1b:
                    Execute27(core);
                    break;

                case 0x1c:
                    Execute28(core);
                    break;

                case 0x1d:
                    Execute29(core);
                    break;

                case 0x1e:
                    Execute30(core);
                    break;

                case 0x1f:
                    Execute31(core);
                    break;

                case 0x20:
                    Execute32(core);
                    break;

                case 0x21:
                    Execute33(core);
                    break;

                case 0x22:
                    Execute34(core);
                    break;

                case 0x23:
                    Execute35(core);
                    break;

                case 0x24:
                    Execute36(core);
                    break;

                case 0x25:
                    Execute37(core);
                    break;

                case 0x26:
                    Execute38(core);
                    break;

                case 0x27:
                    Execute39(core);
                    break;

                case 0x28:
                    Execute40(core);
                    break;

                case 0x29:
                    Execute41(core);
                    break;

                case 0x2a:
                    Execute42(core);
                    break;

                case 0x2b:
                    Execute43(core);
                    break;

                case 0x2c:
                    Execute44(core);
                    break;

                case 0x2d:
                    Execute45(core);
                    break;

                case 0x2e:
                    Execute46(core);
                    break;

                case 0x2f:
                    Execute47(core);
                    break;

                case 0x30:
                    Execute48(core);
                    break;

                case 0x31:
                    Execute49(core);
                    break;

                case 0x32:
                    Execute50(core);
                    break;

                case 0x33:
                    Execute51(core);
                    break;

                case 0x34:
                    Execute52(core);
                    break;

                case 0x35:
                    Execute53(core);
                    break;

                case 0x36:
                    Execute54(core);
                    break;

                case 0x37:
                    Execute55(core);
                    break;

                case 0x38:
                    Execute56(core);
                    break;

                case 0x39:
                    Execute57(core);
                    break;

                case 0x3a:
                    Execute58(core);
                    break;

                case 0x3b:
                    Execute59(core);
                    break;

                case 0x3c:
                    Execute60(core);
                    break;

                case 0x3d:
                    Execute61(core);
                    break;

                case 0x3e:
                    Execute62(core);
                    break;

                case 0x3f:
                    Execute63(core);
                    break;

                // Second block, 0x40–0x7F: BIT n,r, with n in bits 3–5 and r in bits 0–2. E.g.
                // 0x7E = 01 111 110 tests bit 7 of the byte at (HL) in Execute126.
                case 0x40:
                    Execute64(core);
                    break;

                case 0x41:
                    Execute65(core);
                    break;

                case 0x42:
                    Execute66(core);
                    break;

                case 0x43:
                    Execute67(core);
                    break;

                case 0x44:
                    Execute68(core);
                    break;

                case 0x45:
                    Execute69(core);
                    break;

                case 0x46:
                    Execute70(core);
                    break;

                case 0x47:
                    Execute71(core);
                    break;

                case 0x48:
                    Execute72(core);
                    break;

                case 0x49:
                    Execute73(core);
                    break;

                case 0x4a:
                    Execute74(core);
                    break;

                case 0x4b:
                    Execute75(core);
                    break;

                case 0x4c:
                    Execute76(core);
                    break;

                case 0x4d:
                    Execute77(core);
                    break;

                case 0x4e:
                    Execute78(core);
                    break;

                case 0x4f:
                    Execute79(core);
                    break;

                case 0x50:
                    Execute80(core);
                    break;

                case 0x51:
                    Execute81(core);
                    break;

                case 0x52:
                    Execute82(core);
                    break;

                case 0x53:
                    Execute83(core);
                    break;

                case 0x54:
                    Execute84(core);
                    break;

                case 0x55:
                    Execute85(core);
                    break;

                case 0x56:
                    Execute86(core);
                    break;

                case 0x57:
                    Execute87(core);
                    break;

                case 0x58:
                    Execute88(core);
                    break;

                case 0x59:
                    Execute89(core);
                    break;

                case 0x5a:
                    Execute90(core);
                    break;

                case 0x5b:
                    Execute91(core);
                    break;

                case 0x5c:
                    Execute92(core);
                    break;

                case 0x5d:
                    Execute93(core);
                    break;

                case 0x5e:
                    Execute94(core);
                    break;

                case 0x5f:
                    Execute95(core);
                    break;

                case 0x60:
                    Execute96(core);
                    break;

                case 0x61:
                    Execute97(core);
                    break;

                case 0x62:
                    Execute98(core);
                    break;

                case 0x63:
                    Execute99(core);
                    break;

                case 0x64:
                    Execute100(core);
                    break;

                case 0x65:
                    Execute101(core);
                    break;

                case 0x66:
                    Execute102(core);
                    break;

                case 0x67:
                    Execute103(core);
                    break;

                case 0x68:
                    Execute104(core);
                    break;

                case 0x69:
                    Execute105(core);
                    break;

                case 0x6a:
                    Execute106(core);
                    break;

                case 0x6b:
                    Execute107(core);
                    break;

                case 0x6c:
                    Execute108(core);
                    break;

                case 0x6d:
                    Execute109(core);
                    break;

                case 0x6e:
                    Execute110(core);
                    break;

                case 0x6f:
                    Execute111(core);
                    break;

                case 0x70:
                    Execute112(core);
                    break;

                case 0x71:
                    Execute113(core);
                    break;

                case 0x72:
                    Execute114(core);
                    break;

                case 0x73:
                    Execute115(core);
                    break;

                case 0x74:
                    Execute116(core);
                    break;

                case 0x75:
                    Execute117(core);
                    break;

                case 0x76:
                    Execute118(core);
                    break;

                case 0x77:
                    Execute119(core);
                    break;

                case 0x78:
                    Execute120(core);
                    break;

                case 0x79:
                    Execute121(core);
                    break;

                case 0x7a:
                    Execute122(core);
                    break;

                case 0x7b:
                    Execute123(core);
                    break;

                case 0x7c:
                    Execute124(core);
                    break;

                case 0x7d:
                    Execute125(core);
                    break;

                case 0x7e:
                    Execute126(core);
                    break;

                case 0x7f:
                    Execute127(core);
                    break;

                // Third block, 0x80–0xBF: RES n,r, laid out like the BIT block. E.g. 0x9C = 10 011
                // 100 clears bit 3 of H in Execute156.
                case 0x80:
                    Execute128(core);
                    break;

                case 0x81:
                    Execute129(core);
                    break;

                case 0x82:
                    Execute130(core);
                    break;

                case 0x83:
                    Execute131(core);
                    break;

                case 0x84:
                    Execute132(core);
                    break;

                case 0x85:
                    Execute133(core);
                    break;

                case 0x86:
                    Execute134(core);
                    break;

                case 0x87:
                    Execute135(core);
                    break;

                case 0x88:
                    Execute136(core);
                    break;

                case 0x89:
                    Execute137(core);
                    break;

                case 0x8a:
                    Execute138(core);
                    break;

                case 0x8b:
                    Execute139(core);
                    break;

                case 0x8c:
                    Execute140(core);
                    break;

                case 0x8d:
                    Execute141(core);
                    break;

                case 0x8e:
                    Execute142(core);
                    break;

                case 0x8f:
                    Execute143(core);
                    break;

                case 0x90:
                    Execute144(core);
                    break;

                case 0x91:
                    Execute145(core);
                    break;

                case 0x92:
                    Execute146(core);
                    break;

                case 0x93:
                    Execute147(core);
                    break;

                case 0x94:
                    Execute148(core);
                    break;

                case 0x95:
                    Execute149(core);
                    break;

                case 0x96:
                    Execute150(core);
                    break;

                case 0x97:
                    Execute151(core);
                    break;

                case 0x98:
                    Execute152(core);
                    break;

                case 0x99:
                    Execute153(core);
                    break;

                case 0x9a:
                    Execute154(core);
                    break;

                case 0x9b:
                    Execute155(core);
                    break;

                case 0x9c:
                    Execute156(core);
                    break;

                case 0x9d:
                    Execute157(core);
                    break;

                case 0x9e:
                    Execute158(core);
                    break;

                case 0x9f:
                    Execute159(core);
                    break;

                case 0xa0:
                    Execute160(core);
                    break;

                case 0xa1:
                    Execute161(core);
                    break;

                case 0xa2:
                    Execute162(core);
                    break;

                case 0xa3:
                    Execute163(core);
                    break;

                case 0xa4:
                    Execute164(core);
                    break;

                case 0xa5:
                    Execute165(core);
                    break;

                case 0xa6:
                    Execute166(core);
                    break;

                case 0xa7:
                    Execute167(core);
                    break;

                case 0xa8:
                    Execute168(core);
                    break;

                case 0xa9:
                    Execute169(core);
                    break;

                case 0xaa:
                    Execute170(core);
                    break;

                case 0xab:
                    Execute171(core);
                    break;

                case 0xac:
                    Execute172(core);
                    break;

                case 0xad:
                    Execute173(core);
                    break;

                case 0xae:
                    Execute174(core);
                    break;

                case 0xaf:
                    Execute175(core);
                    break;

                case 0xb0:
                    Execute176(core);
                    break;

                case 0xb1:
                    Execute177(core);
                    break;

                case 0xb2:
                    Execute178(core);
                    break;

                case 0xb3:
                    Execute179(core);
                    break;

                case 0xb4:
                    Execute180(core);
                    break;

                case 0xb5:
                    Execute181(core);
                    break;

                case 0xb6:
                    Execute182(core);
                    break;

                case 0xb7:
                    Execute183(core);
                    break;

                case 0xb8:
                    Execute184(core);
                    break;

                case 0xb9:
                    Execute185(core);
                    break;

                case 0xba:
                    Execute186(core);
                    break;

                case 0xbb:
                    Execute187(core);
                    break;

                case 0xbc:
                    Execute188(core);
                    break;

                case 0xbd:
                    Execute189(core);
                    break;

                case 0xbe:
                    Execute190(core);
                    break;

                case 0xbf:
                    Execute191(core);
                    break;

                // Fourth block, 0xC0–0xFF: SET n,r, with the same layout. E.g. 0xF5 = 11 110 101
                // sets bit 6 of L in Execute245.
                case 0xc0:
                    Execute192(core);
                    break;

                case 0xc1:
                    Execute193(core);
                    break;

                case 0xc2:
                    Execute194(core);
                    break;

                case 0xc3:
                    Execute195(core);
                    break;

                case 0xc4:
                    Execute196(core);
                    break;

                case 0xc5:
                    Execute197(core);
                    break;

                case 0xc6:
                    Execute198(core);
                    break;

                case 0xc7:
                    Execute199(core);
                    break;

                case 0xc8:
                    Execute200(core);
                    break;

                case 0xc9:
                    Execute201(core);
                    break;

                case 0xca:
                    Execute202(core);
                    break;

                case 0xcb:
                    Execute203(core);
                    break;

                case 0xcc:
                    Execute204(core);
                    break;

                case 0xcd:
                    Execute205(core);
                    break;

                case 0xce:
                    Execute206(core);
                    break;

                case 0xcf:
                    Execute207(core);
                    break;

                case 0xd0:
                    Execute208(core);
                    break;

                case 0xd1:
                    Execute209(core);
                    break;

                case 0xd2:
                    Execute210(core);
                    break;

                case 0xd3:
                    Execute211(core);
                    break;

                case 0xd4:
                    Execute212(core);
                    break;

                case 0xd5:
                    Execute213(core);
                    break;

                case 0xd6:
                    Execute214(core);
                    break;

                case 0xd7:
                    Execute215(core);
                    break;

                case 0xd8:
                    Execute216(core);
                    break;

                case 0xd9:
                    Execute217(core);
                    break;

                case 0xda:
                    Execute218(core);
                    break;

                case 0xdb:
                    Execute219(core);
                    break;

                case 0xdc:
                    Execute220(core);
                    break;

                case 0xdd:
                    Execute221(core);
                    break;

                case 0xde:
                    Execute222(core);
                    break;

                case 0xdf:
                    Execute223(core);
                    break;

                case 0xe0:
                    Execute224(core);
                    break;

                case 0xe1:
                    Execute225(core);
                    break;

                case 0xe2:
                    Execute226(core);
                    break;

                case 0xe3:
                    Execute227(core);
                    break;

                case 0xe4:
                    Execute228(core);
                    break;

                case 0xe5:
                    Execute229(core);
                    break;

                case 0xe6:
                    Execute230(core);
                    break;

                case 0xe7:
                    Execute231(core);
                    break;

                case 0xe8:
                    Execute232(core);
                    break;

                case 0xe9:
                    Execute233(core);
                    break;

                case 0xea:
                    Execute234(core);
                    break;

                case 0xeb:
                    Execute235(core);
                    break;

                case 0xec:
                    Execute236(core);
                    break;

                case 0xed:
                    Execute237(core);
                    break;

                case 0xee:
                    Execute238(core);
                    break;

                case 0xef:
                    Execute239(core);
                    break;

                case 0xf0:
                    Execute240(core);
                    break;

                case 0xf1:
                    Execute241(core);
                    break;

                case 0xf2:
                    Execute242(core);
                    break;

                case 0xf3:
                    Execute243(core);
                    break;

                case 0xf4:
                    Execute244(core);
                    break;

                case 0xf5:
                    Execute245(core);
                    break;

                case 0xf6:
                    Execute246(core);
                    break;

                case 0xf7:
                    Execute247(core);
                    break;

                case 0xf8:
                    Execute248(core);
                    break;

                case 0xf9:
                    Execute249(core);
                    break;

                case 0xfa:
                    Execute250(core);
                    break;

                case 0xfb:
                    Execute251(core);
                    break;

                case 0xfc:
                    Execute252(core);
                    break;

                case 0xfd:
                    Execute253(core);
                    break;

                case 0xfe:
                    Execute254(core);
                    break;

                // Last table entry; together with the range check it means each accepted opcode
                // reaches exactly one handler.
                case 0xff:
                    Execute255(core);
                    break;
            }
        }

        // RLC B
        // 2 Cycles
        private static void Execute0(Core core)
        {
            // Carry takes B's old bit 7 before B changes, and that same bit is fed back into bit
            // 0, so the byte rotates as a ring. E.g. B=0x85 sets carry and gives B = (0x10A &
            // 0xFF) + 1 = 0x0B.
            core.cpu.flagCarry = (core.cpu.registerB & 0x80) == 0x80;
            core.cpu.registerB = ((core.cpu.registerB << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);

            // Half-carry and subtract are cleared by every rotate, shift and swap in this block.
            // Zero is judged on the result, so for RLC only B=0x00 before the rotate sets it.
            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerB == 0x00;
        }

        // RLC C
        // 2 Cycles
        private static void Execute1(Core core)
        {
            // Same ring rotate as for B. The & 0xFF drops the bit shifted out past bit 7, which
            // carry already holds, e.g. C=0x80 gives carry set and C=0x01.
            core.cpu.flagCarry = (core.cpu.registerC & 0x80) == 0x80;
            core.cpu.registerC = ((core.cpu.registerC << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerC == 0x00;
        }

        // RLC D
        // 2 Cycles
        private static void Execute2(Core core)
        {
            // Reading flagCarry right after it was set is what makes this a plain rotate rather
            // than a rotate through carry. D=0x01 gives carry clear and D=0x02.
            core.cpu.flagCarry = (core.cpu.registerD & 0x80) == 0x80;
            core.cpu.registerD = ((core.cpu.registerD << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerD == 0x00;
        }

        // RLC E
        // 2 Cycles
        private static void Execute3(Core core)
        {
            // E=0xFF comes out unchanged, as 0x1FE & 0xFF = 0xFE plus 1 is 0xFF, with carry set
            // and zero clear.
            core.cpu.flagCarry = (core.cpu.registerE & 0x80) == 0x80;
            core.cpu.registerE = ((core.cpu.registerE << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerE == 0x00;
        }

        // RLC H
        // 2 Cycles
        private static void Execute4(Core core)
        {
            // H is bits 8–15 of registersHL, so carry tests 0x8000 rather than 0x80.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x8000) == 0x8000;
            // The whole pair is shifted left and masked with 0xFE00, which keeps H's bits 0–6
            // moved up one and drops L's bit 7 that would land in H's bit 0. Carry is then added
            // back as 0x100 into H's bit 0, and L is re-added unchanged. E.g. HL=0x81F0 gives
            // 0x0200 + 0x100 + 0xF0 = 0x03F0.
            core.cpu.registersHL = ((core.cpu.registersHL << 1) & 0xFE00) + (core.cpu.flagCarry ? 0x100 : 0x00) + (core.cpu.registersHL & 0xFF);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            // The zero flag reflects H alone. registersHL ≤ 0x00FF means bits 8–15 are clear,
            // which holds as long as registersHL stays within 0x0000–0xFFFF.
            core.cpu.flagZero = core.cpu.registersHL <= 0x00FF;
        }

        // RLC L
        // 2 Cycles
        private static void Execute5(Core core)
        {
            // L's bit 7 is bit 7 of the pair, so the same 0x80 test as for the single-byte
            // registers applies.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x80) == 0x80;
            // H is kept with & 0xFF00, and L's shifted bits are masked to 0xFF before carry is
            // added back at bit 0, so nothing spills into H. E.g. HL=0x1280 gives 0x1200 + 0x00 +
            // 1 = 0x1201.
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + ((core.cpu.registersHL << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            // Only the low byte decides zero here, since H may be nonzero.
            core.cpu.flagZero = (core.cpu.registersHL & 0xFF) == 0x00;
        }

        // RLC (HL)
        // 4 Cycles
        private static void Execute6(Core core)
        {
            // The byte is read once into a local, rotated there and written back to the same
            // address. registersHL is used only as the address and is not changed, and the flags
            // come from the value written.
            long value = core.memory.Read(core.cpu.registersHL);

            core.cpu.flagCarry = (value & 0x80) == 0x80;
            // The mask trims the bit shifted past bit 7, and carry re-enters at bit 0. E.g. 0x81
            // becomes 0x03 with carry set.
            value = ((value << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);
            core.memory.Write(core.cpu.registersHL, value);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = value == 0x00;
        }

        // RLC A
        // 2 Cycles
        private static void Execute7(Core core)
        {
            // Same as RLC B. A=0x00 gives zero set and carry clear.
            core.cpu.flagCarry = (core.cpu.registerA & 0x80) == 0x80;
            core.cpu.registerA = ((core.cpu.registerA << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerA == 0x00;
        }

        // RRC B
        // 2 Cycles
        private static void Execute8(Core core)
        {
            // Carry takes bit 0 before the shift and is put back at bit 7 as 0x80, so B=0x01
            // becomes 0x80 with carry set.
            core.cpu.flagCarry = (core.cpu.registerB & 0x01) == 0x01;
            // Nothing masks the result after >> 1, so this relies on B already being within
            // 0x00–0xFF.
            core.cpu.registerB = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerB >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerB == 0x00;
        }

        // RRC C
        // 2 Cycles
        private static void Execute9(Core core)
        {
            // C=0x02 gives carry clear and C=0x01. C=0x03 gives carry set and C=0x81.
            core.cpu.flagCarry = (core.cpu.registerC & 0x01) == 0x01;
            core.cpu.registerC = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerC >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerC == 0x00;
        }

        // RRC D
        // 2 Cycles
        private static void Execute10(Core core)
        {
            // For RRC the result is 0x00 only when D was 0x00, so that is the only case that sets
            // zero.
            core.cpu.flagCarry = (core.cpu.registerD & 0x01) == 0x01;
            core.cpu.registerD = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerD >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerD == 0x00;
        }

        // RRC E
        // 2 Cycles
        private static void Execute11(Core core)
        {
            // E=0xAA rotates to 0x55 with carry clear, because bit 0 of 0xAA is 0.
            core.cpu.flagCarry = (core.cpu.registerE & 0x01) == 0x01;
            core.cpu.registerE = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerE >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerE == 0x00;
        }

        // RRC H
        // 2 Cycles
        private static void Execute12(Core core)
        {
            // Bit 0 of H is bit 8 of the pair, hence the 0x100 test.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x100) == 0x100;
            // The pair is shifted right and masked with 0xFF00, which moves H's bits 1–7 down one
            // and discards H's bit 0 that fell into L's bit 7. Carry goes back to bit 15 as
            // 0x8000, and L is re-added unchanged. E.g. HL=0x0334 gives 0x8000 + 0x0100 + 0x34 =
            // 0x8134.
            core.cpu.registersHL = (core.cpu.flagCarry ? 0x8000 : 0x00) + ((core.cpu.registersHL >> 1) & 0xFF00) + (core.cpu.registersHL & 0xFF);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registersHL <= 0x00FF;
        }

        // RRC L
        // 2 Cycles
        private static void Execute13(Core core)
        {
            // Bit 0 of the pair is L's bit 0, so carry is read directly.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x01) == 0x01;
            // L is isolated with & 0xFF before shifting, so H's bit 0 cannot slide into L's bit 7,
            // and carry is placed at L's bit 7 as 0x80. E.g. HL=0x0101 gives 0x0100 + 0x80 + 0x00
            // = 0x0180, with H unchanged.
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + (core.cpu.flagCarry ? 0x80 : 0x00) + ((core.cpu.registersHL & 0xFF) >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0xFF) == 0x00;
        }

        // RRC (HL)
        // 4 Cycles
        private static void Execute14(Core core)
        {
            // Read, rotate and write back the byte at address registersHL. The write happens
            // before the flags are set, and the zero flag matches the stored value.
            long value = core.memory.Read(core.cpu.registersHL);

            core.cpu.flagCarry = (value & 0x01) == 0x01;
            // Relies on the read value being within 0x00–0xFF, since nothing masks after >> 1.
            value = (core.cpu.flagCarry ? 0x80 : 0x00) + (value >> 1);
            core.memory.Write(core.cpu.registersHL, value);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = value == 0x00;
        }

        // RRC A
        // 2 Cycles
        private static void Execute15(Core core)
        {
            // A=0x10 gives A=0x08 with carry clear. Only A=0x00 gives a zero result.
            core.cpu.flagCarry = (core.cpu.registerA & 0x01) == 0x01;
            core.cpu.registerA = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerA >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerA == 0x00;
        }

        // RL B
        // 2 Cycles
        private static void Execute16(Core core)
        {
            // RL rotates through carry. The outgoing bit 7 is saved in oldCarry first, because the
            // next line still needs the previous carry to fill bit 0.
            bool oldCarry = (core.cpu.registerB & 0x80) == 0x80;
            core.cpu.registerB = ((core.cpu.registerB << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);
            // Carry is replaced only now. Swapping this with the line above would feed B's own bit
            // 7 back in and turn RL into RLC. E.g. B=0x80 with carry clear gives B=0x00, carry set
            // and zero set.
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerB == 0x00;
        }

        // RL C
        // 2 Cycles
        private static void Execute17(Core core)
        {
            // With C=0x40 and carry set, C becomes 0x81 and carry clears, since the old bit 7 was
            // 0.
            bool oldCarry = (core.cpu.registerC & 0x80) == 0x80;
            core.cpu.registerC = ((core.cpu.registerC << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerC == 0x00;
        }

        // RL D
        // 2 Cycles
        private static void Execute18(Core core)
        {
            // Chaining RL over several registers passes bit 7 of one into bit 0 of the next
            // through the carry flag. That is why the incoming carry must be read before it is
            // overwritten.
            bool oldCarry = (core.cpu.registerD & 0x80) == 0x80;
            core.cpu.registerD = ((core.cpu.registerD << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerD == 0x00;
        }

        // RL E
        // 2 Cycles
        private static void Execute19(Core core)
        {
            // E=0xFF with carry clear gives E=0xFE and carry set.
            bool oldCarry = (core.cpu.registerE & 0x80) == 0x80;
            core.cpu.registerE = ((core.cpu.registerE << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerE == 0x00;
        }

        // RL H
        // 2 Cycles
        private static void Execute20(Core core)
        {
            // Saves H's bit 7, which is bit 15 of the pair, before the pair is rebuilt.
            bool oldCarry = (core.cpu.registersHL & 0x8000) == 0x8000;
            // Same masking as RLC H, but the bit placed at bit 8 is the incoming carry, not H's
            // old bit 7. E.g. HL=0x4012 with carry set gives 0x8000 + 0x0100 + 0x12 = 0x8112.
            core.cpu.registersHL = ((core.cpu.registersHL << 1) & 0xFE00) + (core.cpu.flagCarry ? 0x100 : 0x00) + (core.cpu.registersHL & 0xFF);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            // Zero is tested on H only, through the pair being at most 0x00FF.
            core.cpu.flagZero = core.cpu.registersHL <= 0x00FF;
        }

        // RL L
        // 2 Cycles
        private static void Execute21(Core core)
        {
            // L's bit 7 (0x80 of the pair) is the bit leaving L.
            bool oldCarry = (core.cpu.registersHL & 0x80) == 0x80;
            // H is kept by & 0xFF00, and the shifted L is masked to eight bits so its old bit 7
            // does not enter H. The old carry fills bit 0. E.g. HL=0xFF7F with carry clear gives
            // 0xFF00 + 0xFE + 0 = 0xFFFE.
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + ((core.cpu.registersHL << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0xFF) == 0x00;
        }

        // RL (HL)
        // 4 Cycles
        private static void Execute22(Core core)
        {
            // The memory byte goes through the same save-carry, rotate, then update-carry sequence
            // as the register forms, and the result is written back before zero is set.
            long value = core.memory.Read(core.cpu.registersHL);

            bool oldCarry = (value & 0x80) == 0x80;
            value = ((value << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);
            core.cpu.flagCarry = oldCarry;
            core.memory.Write(core.cpu.registersHL, value);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = value == 0x00;
        }

        // RL A
        // 2 Cycles
        private static void Execute23(Core core)
        {
            // A=0x00 with carry set becomes 0x01, so the zero flag is clear even though A started
            // at zero.
            bool oldCarry = (core.cpu.registerA & 0x80) == 0x80;
            core.cpu.registerA = ((core.cpu.registerA << 1) & 0xFF) + (core.cpu.flagCarry ? 0x01 : 0x00);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerA == 0x00;
        }

        // RR B
        // 2 Cycles
        private static void Execute24(Core core)
        {
            // Bit 0 leaves B into oldCarry, and the previous carry enters at bit 7. E.g. B=0x01
            // with carry clear gives B=0x00, carry set and zero set.
            bool oldCarry = (core.cpu.registerB & 0x01) == 0x01;
            core.cpu.registerB = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerB >> 1);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerB == 0x00;
        }

        // RR C
        // 2 Cycles
        private static void Execute25(Core core)
        {
            // C=0x02 with carry set gives C=0x81 and carry clear.
            bool oldCarry = (core.cpu.registerC & 0x01) == 0x01;
            core.cpu.registerC = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerC >> 1);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerC == 0x00;
        }

        // RR D
        // 2 Cycles
        private static void Execute26(Core core)
        {
            // As in RL, the incoming carry must be read before flagCarry is replaced on the line
            // after the shift.
            bool oldCarry = (core.cpu.registerD & 0x01) == 0x01;
            core.cpu.registerD = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerD >> 1);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerD == 0x00;
        }

        // RR E
        // 2 Cycles
        private static void Execute27(Core core)
        {
            // Relies on E being within 0x00–0xFF, as nothing masks after >> 1.
            bool oldCarry = (core.cpu.registerE & 0x01) == 0x01;
            core.cpu.registerE = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerE >> 1);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerE == 0x00;
        }

        // RR H
        // 2 Cycles
        private static void Execute28(Core core)
        {
            // H's bit 0 is bit 8 of the pair, tested with 0x100.
            bool oldCarry = (core.cpu.registersHL & 0x100) == 0x100;
            // The old carry lands on bit 15 as 0x8000. The 0xFF00 mask drops H's bit 0 that the
            // shift moved into L's bit 7, and L is added back unchanged. E.g. HL=0x0255 with carry
            // clear gives 0x0000 + 0x0100 + 0x55 = 0x0155.
            core.cpu.registersHL = (core.cpu.flagCarry ? 0x8000 : 0x00) + ((core.cpu.registersHL >> 1) & 0xFF00) + (core.cpu.registersHL & 0xFF);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registersHL <= 0x00FF;
        }

        // RR L
        // 2 Cycles
        private static void Execute29(Core core)
        {
            // L's bit 0 is bit 0 of the pair, so it is the bit that leaves into carry.
            bool oldCarry = (core.cpu.registersHL & 0x01) == 0x01;
            // The old carry is placed at L's bit 7 (0x80), not at bit 15, and L is isolated before
            // shifting so H's bit 0 stays in H. E.g. HL=0x0103 with carry set gives 0x0100 + 0x80
            // + 0x01 = 0x0181, and carry stays set from L's old bit 0.
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + (core.cpu.flagCarry ? 0x80 : 0x00) + ((core.cpu.registersHL & 0xFF) >> 1);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0xFF) == 0x00;
        }

        // RR (HL)
        // 4 Cycles
        private static void Execute30(Core core)
        {
            // Works on a local copy of the byte at address registersHL; registersHL serves only as
            // the address and is not modified.
            long value = core.memory.Read(core.cpu.registersHL);

            bool oldCarry = (value & 0x01) == 0x01;
            // Relies on the read value being within 0x00–0xFF, since nothing masks after >> 1.
            value = (core.cpu.flagCarry ? 0x80 : 0x00) + (value >> 1);
            core.cpu.flagCarry = oldCarry;
            core.memory.Write(core.cpu.registersHL, value);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = value == 0x00;
        }

        // RR A
        // 2 Cycles
        private static void Execute31(Core core)
        {
            // A=0x00 with carry set becomes 0x80 and carry clears; zero is clear because the
            // result is nonzero.
            bool oldCarry = (core.cpu.registerA & 0x01) == 0x01;
            core.cpu.registerA = (core.cpu.flagCarry ? 0x80 : 0x00) + (core.cpu.registerA >> 1);
            core.cpu.flagCarry = oldCarry;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerA == 0x00;
        }

        // SLA B
        // 2 Cycles
        private static void Execute32(Core core)
        {
            // Arithmetic shift left: bit 7 goes to carry and bit 0 is filled with 0, so unlike RLC
            // nothing is fed back. E.g. B=0xC1 gives carry set and B=0x82.
            core.cpu.flagCarry = (core.cpu.registerB & 0x80) == 0x80;
            core.cpu.registerB = (core.cpu.registerB << 1) & 0xFF;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerB == 0x00;
        }

        // SLA C
        // 2 Cycles
        private static void Execute33(Core core)
        {
            // C=0x80 gives C=0x00 with carry and zero both set.
            core.cpu.flagCarry = (core.cpu.registerC & 0x80) == 0x80;
            core.cpu.registerC = (core.cpu.registerC << 1) & 0xFF;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerC == 0x00;
        }

        // SLA D
        // 2 Cycles
        private static void Execute34(Core core)
        {
            // The & 0xFF is what drops the shifted-out bit. Without it, D would grow past eight
            // bits, e.g. 0x80 would become 0x100.
            core.cpu.flagCarry = (core.cpu.registerD & 0x80) == 0x80;
            core.cpu.registerD = (core.cpu.registerD << 1) & 0xFF;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerD == 0x00;
        }

        // SLA E
        // 2 Cycles
        private static void Execute35(Core core)
        {
            // E=0x01 gives 0x02 with carry clear; SLA doubles any value below 0x80.
            core.cpu.flagCarry = (core.cpu.registerE & 0x80) == 0x80;
            core.cpu.registerE = (core.cpu.registerE << 1) & 0xFF;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerE == 0x00;
        }

        // SLA H
        // 2 Cycles
        private static void Execute36(Core core)
        {
            // Carry takes H's bit 7, which is bit 15 of the pair.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x8000) == 0x8000;
            // The 0xFE00 mask keeps H's shifted bits and clears H's bit 0, which would otherwise
            // receive L's bit 7. L is added back untouched. E.g. HL=0x41FF gives 0x8200 + 0xFF =
            // 0x82FF.
            core.cpu.registersHL = ((core.cpu.registersHL << 1) & 0xFE00) + (core.cpu.registersHL & 0xFF);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registersHL <= 0x00FF;
        }

        // SLA L
        // 2 Cycles
        private static void Execute37(Core core)
        {
            // L's bit 7 is bit 7 of the pair.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x80) == 0x80;
            // Masking the shifted pair with 0xFF keeps only the new L, so L's bit 7 is discarded
            // rather than carried into H. E.g. HL=0x3381 gives 0x3300 + 0x02 = 0x3302.
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + ((core.cpu.registersHL << 1) & 0xFF);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0xFF) == 0x00;
        }

        // SLA (HL)
        // 4 Cycles
        private static void Execute38(Core core)
        {
            // The shift is done on a local copy; the written value and the zero flag both come
            // from the masked result.
            long value = core.memory.Read(core.cpu.registersHL);

            core.cpu.flagCarry = (value & 0x80) == 0x80;
            value = (value << 1) & 0xFF;
            core.memory.Write(core.cpu.registersHL, value);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = value == 0x00;
        }

        // SLA A
        // 2 Cycles
        private static void Execute39(Core core)
        {
            // Same as SLA B. A=0x00 leaves A at zero, clears carry and sets zero.
            core.cpu.flagCarry = (core.cpu.registerA & 0x80) == 0x80;
            core.cpu.registerA = (core.cpu.registerA << 1) & 0xFF;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerA == 0x00;
        }

        // SRA B
        // 2 Cycles
        private static void Execute40(Core core)
        {
            // Arithmetic shift right: bit 0 goes to carry while bit 7 is kept, so the sign of B
            // read as a signed byte is preserved.
            core.cpu.flagCarry = (core.cpu.registerB & 0x01) == 0x01;
            // Adding B & 0x80 to B >> 1 copies bit 7 back into place after the shift has moved it
            // to bit 6. E.g. B=0x81 gives 0x80 + 0x40 = 0xC0 with carry set.
            core.cpu.registerB = (core.cpu.registerB & 0x80) + (core.cpu.registerB >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerB == 0x00;
        }

        // SRA C
        // 2 Cycles
        private static void Execute41(Core core)
        {
            // C=0x80 becomes 0xC0, and repeated SRA drives it to 0xFF rather than to 0x00. C=0x01
            // becomes 0x00 with carry and zero set.
            core.cpu.flagCarry = (core.cpu.registerC & 0x01) == 0x01;
            core.cpu.registerC = (core.cpu.registerC & 0x80) + (core.cpu.registerC >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerC == 0x00;
        }

        // SRA D
        // 2 Cycles
        private static void Execute42(Core core)
        {
            // D=0x7F gives 0x3F with carry set; bytes with bit 7 clear halve just as with SRL.
            core.cpu.flagCarry = (core.cpu.registerD & 0x01) == 0x01;
            core.cpu.registerD = (core.cpu.registerD & 0x80) + (core.cpu.registerD >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerD == 0x00;
        }

        // SRA E
        // 2 Cycles
        private static void Execute43(Core core)
        {
            // Relies on E being within 0x00–0xFF; nothing masks after >> 1.
            core.cpu.flagCarry = (core.cpu.registerE & 0x01) == 0x01;
            core.cpu.registerE = (core.cpu.registerE & 0x80) + (core.cpu.registerE >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerE == 0x00;
        }

        // SRA H
        // 2 Cycles
        private static void Execute44(Core core)
        {
            // H's bit 0 is bit 8 of the pair.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x100) == 0x100;
            // The shifted pair masked with 0xFF00 supplies H's bits 0–6 and drops H's old bit 0,
            // while HL & 0x80FF re-adds L and H's unchanged bit 7. E.g. HL=0x8133 gives 0x4000 +
            // 0x8033 = 0xC033. The two parts never overlap while the pair stays within 0xFFFF,
            // because bit 15 of the shifted value is then 0.
            core.cpu.registersHL = ((core.cpu.registersHL >> 1) & 0xFF00) + (core.cpu.registersHL & 0x80FF);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registersHL <= 0x00FF;
        }

        // SRA L
        // 2 Cycles
        private static void Execute45(Core core)
        {
            // L's bit 0 is bit 0 of the pair and goes to carry.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x01) == 0x01;
            // HL & 0xFF80 keeps H and L's bit 7 in place, and the shifted L fills bits 0–6, its
            // old bit 7 now at bit 6. E.g. HL=0x12F1 gives 0x1280 + 0x78 = 0x12F8.
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF80) + ((core.cpu.registersHL & 0xFF) >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0xFF) == 0x00;
        }

        // SRA (HL)
        // 4 Cycles
        private static void Execute46(Core core)
        {
            // Same sign-keeping shift on the byte at address registersHL, done on a local copy and
            // written back before zero is set.
            long value = core.memory.Read(core.cpu.registersHL);

            core.cpu.flagCarry = (value & 0x01) == 0x01;
            value = (value & 0x80) + (value >> 1);
            core.memory.Write(core.cpu.registersHL, value);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = value == 0x00;
        }

        // SRA A
        // 2 Cycles
        private static void Execute47(Core core)
        {
            // A=0xFF stays 0xFF with carry set; A=0x02 gives 0x01 with carry clear.
            core.cpu.flagCarry = (core.cpu.registerA & 0x01) == 0x01;
            core.cpu.registerA = (core.cpu.registerA & 0x80) + (core.cpu.registerA >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerA == 0x00;
        }

        // SWAP B
        // 2 Cycles
        private static void Execute48(Core core)
        {
            // Exchanges the low and high nibbles: the low four bits move up by four and the high
            // four come down, e.g. B=0x3C gives 0xC3. Relies on B being within 0x00–0xFF, since B
            // >> 4 is not masked.
            core.cpu.registerB = ((core.cpu.registerB & 0x0F) << 4) + (core.cpu.registerB >> 4);
            core.cpu.flagZero = core.cpu.registerB == 0x00;
            // SWAP clears carry as well as half-carry and subtract, whereas the shifts set carry
            // from the outgoing bit.
            core.cpu.flagCarry = core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
        }

        // SWAP C
        // 2 Cycles
        private static void Execute49(Core core)
        {
            // C=0xF0 gives 0x0F. Only C=0x00 gives a zero result, since swapping loses no bits.
            core.cpu.registerC = ((core.cpu.registerC & 0x0F) << 4) + (core.cpu.registerC >> 4);
            core.cpu.flagZero = core.cpu.registerC == 0x00;
            core.cpu.flagCarry = core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
        }

        // SWAP D
        // 2 Cycles
        private static void Execute50(Core core)
        {
            // Swapping twice restores D, e.g. 0x12 gives 0x21 and then 0x12 again.
            core.cpu.registerD = ((core.cpu.registerD & 0x0F) << 4) + (core.cpu.registerD >> 4);
            core.cpu.flagZero = core.cpu.registerD == 0x00;
            core.cpu.flagCarry = core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
        }

        // SWAP E
        // 2 Cycles
        private static void Execute51(Core core)
        {
            // E=0x77 is unchanged because both nibbles match.
            core.cpu.registerE = ((core.cpu.registerE & 0x0F) << 4) + (core.cpu.registerE >> 4);
            core.cpu.flagZero = core.cpu.registerE == 0x00;
            core.cpu.flagCarry = core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
        }

        // SWAP H
        // 2 Cycles
        private static void Execute52(Core core)
        {
            // H's nibbles sit at bits 8–11 and 12–15, so they are masked with 0x0F00 and 0xF000
            // and moved by four in opposite directions, with L re-added. E.g. HL=0x12AB gives
            // 0x2000 + 0x0100 + 0xAB = 0x21AB.
            core.cpu.registersHL = ((core.cpu.registersHL & 0x0F00) << 4) + ((core.cpu.registersHL & 0xF000) >> 4) + (core.cpu.registersHL & 0xFF);
            // Zero depends on H alone, judged by the pair being at most 0x00FF.
            core.cpu.flagZero = core.cpu.registersHL <= 0x00FF;
            core.cpu.flagCarry = core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
        }

        // SWAP L
        // 2 Cycles
        private static void Execute53(Core core)
        {
            // Only the low byte's nibbles move, and H is kept with & 0xFF00. E.g. HL=0x12AB gives
            // 0x1200 + 0xB0 + 0x0A = 0x12BA.
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + ((core.cpu.registersHL & 0x0F) << 4) + ((core.cpu.registersHL & 0xF0) >> 4);
            core.cpu.flagZero = (core.cpu.registersHL & 0xFF) == 0x00;
            core.cpu.flagCarry = core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
        }

        // SWAP (HL)
        // 4 Cycles
        private static void Execute54(Core core)
        {
            // The memory byte is swapped on a local copy and written back. Relies on the read
            // value being within 0x00–0xFF, since value >> 4 is not masked.
            long value = core.memory.Read(core.cpu.registersHL);
            value = ((value & 0x0F) << 4) + (value >> 4);
            core.memory.Write(core.cpu.registersHL, value);

            core.cpu.flagZero = value == 0x00;
            core.cpu.flagCarry = core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
        }

        // SWAP A
        // 2 Cycles
        private static void Execute55(Core core)
        {
            // Same nibble exchange as SWAP B, e.g. A=0x01 gives 0x10.
            core.cpu.registerA = ((core.cpu.registerA & 0x0F) << 4) + (core.cpu.registerA >> 4);
            core.cpu.flagZero = core.cpu.registerA == 0x00;
            core.cpu.flagCarry = core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
        }

        // SRL B
        // 2 Cycles
        private static void Execute56(Core core)
        {
            // Logical shift right: bit 0 goes to carry and bit 7 is filled with 0. E.g. B=0x81
            // gives 0x40 with carry set, where SRA would give 0xC0.
            core.cpu.flagCarry = (core.cpu.registerB & 0x01) == 0x01;
            core.cpu.registerB = core.cpu.registerB >> 1;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerB == 0x00;
        }

        // SRL C
        // 2 Cycles
        private static void Execute57(Core core)
        {
            // C=0x01 becomes 0x00 with carry and zero both set.
            core.cpu.flagCarry = (core.cpu.registerC & 0x01) == 0x01;
            core.cpu.registerC = core.cpu.registerC >> 1;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerC == 0x00;
        }

        // SRL D
        // 2 Cycles
        private static void Execute58(Core core)
        {
            // Relies on D being within 0x00–0xFF; the result then never exceeds 0x7F.
            core.cpu.flagCarry = (core.cpu.registerD & 0x01) == 0x01;
            core.cpu.registerD = core.cpu.registerD >> 1;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerD == 0x00;
        }

        // SRL E
        // 2 Cycles
        private static void Execute59(Core core)
        {
            // E=0xFE gives 0x7F with carry clear.
            core.cpu.flagCarry = (core.cpu.registerE & 0x01) == 0x01;
            core.cpu.registerE = core.cpu.registerE >> 1;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerE == 0x00;
        }

        // SRL H
        // 2 Cycles
        private static void Execute60(Core core)
        {
            // H's bit 0 is tested as bit 8 of the pair.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x100) == 0x100;
            // Masking the shifted pair with 0xFF00 discards H's bit 0 that moved into L's bit 7,
            // and for pair values up to 0xFFFF bit 15 is 0 after the shift, so H's top bit clears.
            // L is re-added unchanged. E.g. HL=0x8155 gives 0x4000 + 0x55 = 0x4055.
            core.cpu.registersHL = ((core.cpu.registersHL >> 1) & 0xFF00) + (core.cpu.registersHL & 0xFF);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registersHL <= 0x00FF;
        }

        // SRL L
        // 2 Cycles
        private static void Execute61(Core core)
        {
            // L's bit 0 goes to carry.
            core.cpu.flagCarry = (core.cpu.registersHL & 0x01) == 0x01;
            // L is isolated before shifting so H's bit 0 cannot enter L's bit 7. E.g. HL=0x01FF
            // gives 0x0100 + 0x7F = 0x017F with carry set.
            core.cpu.registersHL = (core.cpu.registersHL & 0xFF00) + ((core.cpu.registersHL & 0xFF) >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0xFF) == 0x00;
        }

        // SRL (HL)
        // 4 Cycles
        private static void Execute62(Core core)
        {
            // Reads the byte at address registersHL into a local copy.
            long value = core.memory.Read(core.cpu.registersHL);

            core.cpu.flagCarry = (value & 0x01) == 0x01;
            // The assignment inside the call stores the shifted value in value as well as writing
            // it, so the zero test below sees the written result.
            core.memory.Write(core.cpu.registersHL, value = value >> 1);

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = value == 0x0;
        }

        // SRL A
        // 2 Cycles
        private static void Execute63(Core core)
        {
            // A=0x02 gives 0x01 with carry clear.
            core.cpu.flagCarry = (core.cpu.registerA & 0x01) == 0x01;
            core.cpu.registerA = core.cpu.registerA >> 1;

            core.cpu.flagHalfCarry = core.cpu.flagSubtract = false;
            core.cpu.flagZero = core.cpu.registerA == 0x00;
        }

        // BIT 0,B
        // 2 Cycles
        private static void Execute64(Core core)
        {
            // BIT only reads. Zero is set when the tested bit is 0, half-carry is set, subtract is
            // cleared, carry is left as it was, and B itself is not modified.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            // E.g. B=0xFE has bit 0 clear, so zero is set; B=0x01 clears zero.
            core.cpu.flagZero = (core.cpu.registerB & 0x01) == 0x00;
        }

        // BIT 0,C
        // 2 Cycles
        private static void Execute65(Core core)
        {
            // Same test on C with mask 0x01; the result shows only in the zero flag.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerC & 0x01) == 0x00;
        }

        // BIT 0,D
        // 2 Cycles
        private static void Execute66(Core core)
        {
            // Each line sets an independent flag, so their order does not affect the outcome.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerD & 0x01) == 0x00;
        }

        // BIT 0,E
        // 2 Cycles
        private static void Execute67(Core core)
        {
            // E is not written, so repeated tests on it give the same flags.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerE & 0x01) == 0x00;
        }

        // BIT 0,H
        // 2 Cycles
        private static void Execute68(Core core)
        {
            // H's bit 0 is bit 8 of the pair, so the mask is 0x100 rather than 0x01.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            // E.g. HL=0x0100 clears zero, while HL=0x00FF sets it because L's bits are ignored.
            core.cpu.flagZero = (core.cpu.registersHL & 0x100) == 0x00;
        }

        // BIT 0,L
        // 2 Cycles
        private static void Execute69(Core core)
        {
            // L is the low byte of the pair, so the same 0x01 mask used for the single registers
            // applies.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x01) == 0x00;
        }

        // BIT 0,(HL)
        // 3 Cycles
        private static void Execute70(Core core)
        {
            // Reads the byte at address registersHL once and writes nothing back.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.memory.Read(core.cpu.registersHL) & 0x01) == 0x00;
        }

        // BIT 0,A
        // 2 Cycles
        private static void Execute71(Core core)
        {
            // Same test on A; A=0x00 sets zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerA & 0x01) == 0x00;
        }

        // BIT 1,B
        // 2 Cycles
        private static void Execute72(Core core)
        {
            // Mask 0x02 selects bit 1, e.g. B=0x02 clears zero and B=0xFD sets it.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerB & 0x02) == 0x00;
        }

        // BIT 1,C
        // 2 Cycles
        private static void Execute73(Core core)
        {
            // As in every BIT handler, half-carry is set, subtract cleared and carry untouched.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerC & 0x02) == 0x00;
        }

        // BIT 1,D
        // 2 Cycles
        private static void Execute74(Core core)
        {
            // D=0x03 has bit 1 set, so zero is cleared.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerD & 0x02) == 0x00;
        }

        // BIT 1,E
        // 2 Cycles
        private static void Execute75(Core core)
        {
            // E=0x01 has bit 1 clear, so zero is set.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerE & 0x02) == 0x00;
        }

        // BIT 1,H
        // 2 Cycles
        private static void Execute76(Core core)
        {
            // Bit 1 of H is bit 9 of the pair, hence mask 0x0200.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x0200) == 0x00;
        }

        // BIT 1,L
        // 2 Cycles
        private static void Execute77(Core core)
        {
            // Mask 0x02 on the pair tests L's bit 1 and ignores H.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x02) == 0x00;
        }

        // BIT 1,(HL)
        // 3 Cycles
        private static void Execute78(Core core)
        {
            // Tests bit 1 of the memory byte without writing it back.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.memory.Read(core.cpu.registersHL) & 0x02) == 0x00;
        }

        // BIT 1,A
        // 2 Cycles
        private static void Execute79(Core core)
        {
            // A=0x02 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerA & 0x02) == 0x00;
        }

        // BIT 2,B
        // 2 Cycles
        private static void Execute80(Core core)
        {
            // Mask 0x04 selects bit 2; B=0xFB sets zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerB & 0x04) == 0x00;
        }

        // BIT 2,C
        // 2 Cycles
        private static void Execute81(Core core)
        {
            // C=0x04 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerC & 0x04) == 0x00;
        }

        // BIT 2,D
        // 2 Cycles
        private static void Execute82(Core core)
        {
            // Only the zero flag carries the result; D is unchanged.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerD & 0x04) == 0x00;
        }

        // BIT 2,E
        // 2 Cycles
        private static void Execute83(Core core)
        {
            // E=0x0B (binary 1011) has bit 2 clear, so zero is set.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerE & 0x04) == 0x00;
        }

        // BIT 2,H
        // 2 Cycles
        private static void Execute84(Core core)
        {
            // Bit 2 of H is bit 10 of the pair, mask 0x0400.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x0400) == 0x00;
        }

        // BIT 2,L
        // 2 Cycles
        private static void Execute85(Core core)
        {
            // Mask 0x04 falls in L's byte, so H does not affect the result.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x04) == 0x00;
        }

        // BIT 2,(HL)
        // 3 Cycles
        private static void Execute86(Core core)
        {
            // Memory is read but not written.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.memory.Read(core.cpu.registersHL) & 0x04) == 0x00;
        }

        // BIT 2,A
        // 2 Cycles
        private static void Execute87(Core core)
        {
            // A=0x07 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerA & 0x04) == 0x00;
        }

        // BIT 3,B
        // 2 Cycles
        private static void Execute88(Core core)
        {
            // Mask 0x08 selects bit 3; B=0x08 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerB & 0x08) == 0x00;
        }

        // BIT 3,C
        // 2 Cycles
        private static void Execute89(Core core)
        {
            // C=0xF7 has bit 3 clear, so zero is set.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerC & 0x08) == 0x00;
        }

        // BIT 3,D
        // 2 Cycles
        private static void Execute90(Core core)
        {
            // Carry is not touched, so a carry from an earlier instruction survives this test.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerD & 0x08) == 0x00;
        }

        // BIT 3,E
        // 2 Cycles
        private static void Execute91(Core core)
        {
            // E=0x0F clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerE & 0x08) == 0x00;
        }

        // BIT 3,H
        // 2 Cycles
        private static void Execute92(Core core)
        {
            // Bit 3 of H is bit 11 of the pair, mask 0x0800.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x0800) == 0x00;
        }

        // BIT 3,L
        // 2 Cycles
        private static void Execute93(Core core)
        {
            // Mask 0x08 on the pair reads L's bit 3.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x08) == 0x00;
        }

        // BIT 3,(HL)
        // 3 Cycles
        private static void Execute94(Core core)
        {
            // Tests bit 3 of the byte at address registersHL.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.memory.Read(core.cpu.registersHL) & 0x08) == 0x00;
        }

        // BIT 3,A
        // 2 Cycles
        private static void Execute95(Core core)
        {
            // A=0x00 sets zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerA & 0x08) == 0x00;
        }

        // BIT 4,B
        // 2 Cycles
        private static void Execute96(Core core)
        {
            // Mask 0x10 selects bit 4, the lowest bit of the high nibble; B=0x10 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerB & 0x10) == 0x00;
        }

        // BIT 4,C
        // 2 Cycles
        private static void Execute97(Core core)
        {
            // C=0x0F sets zero, since its high nibble is empty.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerC & 0x10) == 0x00;
        }

        // BIT 4,D
        // 2 Cycles
        private static void Execute98(Core core)
        {
            // D is only read.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerD & 0x10) == 0x00;
        }

        // BIT 4,E
        // 2 Cycles
        private static void Execute99(Core core)
        {
            // E=0xEF has bit 4 clear, so zero is set.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerE & 0x10) == 0x00;
        }

        // BIT 4,H
        // 2 Cycles
        private static void Execute100(Core core)
        {
            // Bit 4 of H is bit 12 of the pair, mask 0x1000.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x1000) == 0x00;
        }

        // BIT 4,L
        // 2 Cycles
        private static void Execute101(Core core)
        {
            // Mask 0x10 on the pair reads L's bit 4.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x10) == 0x00;
        }

        // BIT 4,(HL)
        // 3 Cycles
        private static void Execute102(Core core)
        {
            // Tests bit 4 of the memory byte; nothing is written.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.memory.Read(core.cpu.registersHL) & 0x10) == 0x00;
        }

        // BIT 4,A
        // 2 Cycles
        private static void Execute103(Core core)
        {
            // A=0x30 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerA & 0x10) == 0x00;
        }

        // BIT 5,B
        // 2 Cycles
        private static void Execute104(Core core)
        {
            // Mask 0x20 selects bit 5; B=0x20 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerB & 0x20) == 0x00;
        }

        // BIT 5,C
        // 2 Cycles
        private static void Execute105(Core core)
        {
            // C=0xDF has bit 5 clear, so zero is set.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerC & 0x20) == 0x00;
        }

        // BIT 5,D
        // 2 Cycles
        private static void Execute106(Core core)
        {
            // D is only read; flags other than carry are overwritten.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerD & 0x20) == 0x00;
        }

        // BIT 5,E
        // 2 Cycles
        private static void Execute107(Core core)
        {
            // E=0x60 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerE & 0x20) == 0x00;
        }

        // BIT 5,H
        // 2 Cycles
        private static void Execute108(Core core)
        {
            // Bit 5 of H is bit 13 of the pair, mask 0x2000.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x2000) == 0x00;
        }

        // BIT 5,L
        // 2 Cycles
        private static void Execute109(Core core)
        {
            // Mask 0x20 on the pair reads L's bit 5.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x20) == 0x00;
        }

        // BIT 5,(HL)
        // 3 Cycles
        private static void Execute110(Core core)
        {
            // Tests bit 5 of the byte at address registersHL.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.memory.Read(core.cpu.registersHL) & 0x20) == 0x00;
        }

        // BIT 5,A
        // 2 Cycles
        private static void Execute111(Core core)
        {
            // A=0x1F sets zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerA & 0x20) == 0x00;
        }

        // BIT 6,B
        // 2 Cycles
        private static void Execute112(Core core)
        {
            // Mask 0x40 selects bit 6; B=0x40 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerB & 0x40) == 0x00;
        }

        // BIT 6,C
        // 2 Cycles
        private static void Execute113(Core core)
        {
            // C=0xBF has bit 6 clear, so zero is set.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerC & 0x40) == 0x00;
        }

        // BIT 6,D
        // 2 Cycles
        private static void Execute114(Core core)
        {
            // D is only read.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerD & 0x40) == 0x00;
        }

        // BIT 6,E
        // 2 Cycles
        private static void Execute115(Core core)
        {
            // E=0xC0 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerE & 0x40) == 0x00;
        }

        // BIT 6,H
        // 2 Cycles
        private static void Execute116(Core core)
        {
            // Bit 6 of H is bit 14 of the pair, mask 0x4000.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x4000) == 0x00;
        }

        // BIT 6,L
        // 2 Cycles
        private static void Execute117(Core core)
        {
            // Mask 0x40 on the pair reads L's bit 6.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x40) == 0x00;
        }

        // BIT 6,(HL)
        // 3 Cycles
        private static void Execute118(Core core)
        {
            // Tests bit 6 of the memory byte; nothing is written back.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.memory.Read(core.cpu.registersHL) & 0x40) == 0x00;
        }

        // BIT 6,A
        // 2 Cycles
        private static void Execute119(Core core)
        {
            // A=0x3F sets zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerA & 0x40) == 0x00;
        }

        // BIT 7,B
        // 2 Cycles
        private static void Execute120(Core core)
        {
            // Mask 0x80 selects bit 7, so zero set means B read as a signed byte is not negative;
            // B=0x80 clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerB & 0x80) == 0x00;
        }

        // BIT 7,C
        // 2 Cycles
        private static void Execute121(Core core)
        {
            // C=0x7F sets zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerC & 0x80) == 0x00;
        }

        // BIT 7,D
        // 2 Cycles
        private static void Execute122(Core core)
        {
            // D=0xFF clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerD & 0x80) == 0x00;
        }

        // BIT 7,E
        // 2 Cycles
        private static void Execute123(Core core)
        {
            // E is only read; carry is kept.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerE & 0x80) == 0x00;
        }

        // BIT 7,H
        // 2 Cycles
        private static void Execute124(Core core)
        {
            // Bit 7 of H is bit 15 of the pair, mask 0x8000; e.g. HL=0x80FF clears zero.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x8000) == 0x00;
        }

        // BIT 7,L
        // 2 Cycles
        private static void Execute125(Core core)
        {
            // Mask 0x80 on the pair reads L's bit 7, not H's.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registersHL & 0x80) == 0x00;
        }

        // BIT 7,(HL)
        // 3 Cycles
        private static void Execute126(Core core)
        {
            // Tests the top bit of the byte at address registersHL.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.memory.Read(core.cpu.registersHL) & 0x80) == 0x00;
        }

        // BIT 7,A
        // 2 Cycles
        private static void Execute127(Core core)
        {
            // A=0x80 clears zero, and A=0x7F sets it.
            core.cpu.flagHalfCarry = true;
            core.cpu.flagSubtract = false;
            core.cpu.flagZero = (core.cpu.registerA & 0x80) == 0x00;
        }

        // RES 0,B
        // 2 Cycles
        private static void Execute128(Core core)
        {
            // Clears bit 0 by ANDing with its complement 0xFE. No flag is read or written, so the
            // flags stay as they were, e.g. B=0x0F gives 0x0E.
            core.cpu.registerB = core.cpu.registerB & 0xFE;
        }

        // RES 0,C
        // 2 Cycles
        private static void Execute129(Core core)
        {
            // C=0xFE is unchanged, since bit 0 was already clear.
            core.cpu.registerC = core.cpu.registerC & 0xFE;
        }

        // RES 0,D
        // 2 Cycles
        private static void Execute130(Core core)
        {
            // The AND can only remove bits, so D stays within 0x00–0xFF if it started there.
            core.cpu.registerD = core.cpu.registerD & 0xFE;
        }

        // RES 0,E
        // 2 Cycles
        private static void Execute131(Core core)
        {
            // E=0x01 becomes 0x00, and the zero flag is still not updated.
            core.cpu.registerE = core.cpu.registerE & 0xFE;
        }

        // RES 0,H
        // 2 Cycles
        private static void Execute132(Core core)
        {
            // H's bit 0 is bit 8 of the pair, so mask 0xFEFF clears it while keeping every bit of
            // L; e.g. HL=0x0301 gives 0x0201.
            core.cpu.registersHL = core.cpu.registersHL & 0xFEFF;
        }

        // RES 0,L
        // 2 Cycles
        private static void Execute133(Core core)
        {
            // Mask 0xFFFE keeps all of H and clears only L's bit 0.
            core.cpu.registersHL = core.cpu.registersHL & 0xFFFE;
        }

        // RES 0,(HL)
        // 4 Cycles
        private static void Execute134(Core core)
        {
            // Read-modify-write of the byte at address registersHL. C# evaluates the arguments
            // left to right, so the read runs first and the masked byte is then written back to
            // the same address.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) & 0xFE);
        }

        // RES 0,A
        // 2 Cycles
        private static void Execute135(Core core)
        {
            // A=0xFF gives 0xFE.
            core.cpu.registerA = core.cpu.registerA & 0xFE;
        }

        // RES 1,B
        // 2 Cycles
        private static void Execute136(Core core)
        {
            // Mask 0xFD clears bit 1, e.g. B=0xFF gives 0xFD.
            core.cpu.registerB = core.cpu.registerB & 0xFD;
        }

        // RES 1,C
        // 2 Cycles
        private static void Execute137(Core core)
        {
            // C=0x02 gives 0x00.
            core.cpu.registerC = core.cpu.registerC & 0xFD;
        }

        // RES 1,D
        // 2 Cycles
        private static void Execute138(Core core)
        {
            // No flags change.
            core.cpu.registerD = core.cpu.registerD & 0xFD;
        }

        // RES 1,E
        // 2 Cycles
        private static void Execute139(Core core)
        {
            // E=0x03 gives 0x01.
            core.cpu.registerE = core.cpu.registerE & 0xFD;
        }

        // RES 1,H
        // 2 Cycles
        private static void Execute140(Core core)
        {
            // Bit 1 of H is bit 9 of the pair; mask 0xFDFF leaves L intact.
            core.cpu.registersHL = core.cpu.registersHL & 0xFDFF;
        }

        // RES 1,L
        // 2 Cycles
        private static void Execute141(Core core)
        {
            // Mask 0xFFFD clears L's bit 1 only.
            core.cpu.registersHL = core.cpu.registersHL & 0xFFFD;
        }

        // RES 1,(HL)
        // 4 Cycles
        private static void Execute142(Core core)
        {
            // Reads, clears bit 1, writes back to the same address.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) & 0xFD);
        }

        // RES 1,A
        // 2 Cycles
        private static void Execute143(Core core)
        {
            // A=0x06 gives 0x04.
            core.cpu.registerA = core.cpu.registerA & 0xFD;
        }

        // RES 2,B
        // 2 Cycles
        private static void Execute144(Core core)
        {
            // Mask 0xFB clears bit 2, e.g. B=0x04 gives 0x00.
            core.cpu.registerB = core.cpu.registerB & 0xFB;
        }

        // RES 2,C
        // 2 Cycles
        private static void Execute145(Core core)
        {
            // C=0xFF gives 0xFB.
            core.cpu.registerC = core.cpu.registerC & 0xFB;
        }

        // RES 2,D
        // 2 Cycles
        private static void Execute146(Core core)
        {
            // Flags are left exactly as they were.
            core.cpu.registerD = core.cpu.registerD & 0xFB;
        }

        // RES 2,E
        // 2 Cycles
        private static void Execute147(Core core)
        {
            // E=0x0C gives 0x08.
            core.cpu.registerE = core.cpu.registerE & 0xFB;
        }

        // RES 2,H
        // 2 Cycles
        private static void Execute148(Core core)
        {
            // Bit 2 of H is bit 10 of the pair; mask 0xFBFF keeps L.
            core.cpu.registersHL = core.cpu.registersHL & 0xFBFF;
        }

        // RES 2,L
        // 2 Cycles
        private static void Execute149(Core core)
        {
            // Mask 0xFFFB clears L's bit 2.
            core.cpu.registersHL = core.cpu.registersHL & 0xFFFB;
        }

        // RES 2,(HL)
        // 4 Cycles
        private static void Execute150(Core core)
        {
            // Read-modify-write clearing bit 2 of the memory byte.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) & 0xFB);
        }

        // RES 2,A
        // 2 Cycles
        private static void Execute151(Core core)
        {
            // A=0x04 gives 0x00, and the zero flag is not updated.
            core.cpu.registerA = core.cpu.registerA & 0xFB;
        }

        // RES 3,B
        // 2 Cycles
        private static void Execute152(Core core)
        {
            // Mask 0xF7 clears bit 3, e.g. B=0x0F gives 0x07.
            core.cpu.registerB = core.cpu.registerB & 0xF7;
        }

        // RES 3,C
        // 2 Cycles
        private static void Execute153(Core core)
        {
            // C=0x08 gives 0x00.
            core.cpu.registerC = core.cpu.registerC & 0xF7;
        }

        // RES 3,D
        // 2 Cycles
        private static void Execute154(Core core)
        {
            // No flags change.
            core.cpu.registerD = core.cpu.registerD & 0xF7;
        }

        // RES 3,E
        // 2 Cycles
        private static void Execute155(Core core)
        {
            // E=0xF8 gives 0xF0.
            core.cpu.registerE = core.cpu.registerE & 0xF7;
        }

        // RES 3,H
        // 2 Cycles
        private static void Execute156(Core core)
        {
            // Bit 3 of H is bit 11 of the pair; mask 0xF7FF.
            core.cpu.registersHL = core.cpu.registersHL & 0xF7FF;
        }

        // RES 3,L
        // 2 Cycles
        private static void Execute157(Core core)
        {
            // Mask 0xFFF7 clears L's bit 3 and keeps H.
            core.cpu.registersHL = core.cpu.registersHL & 0xFFF7;
        }

        // RES 3,(HL)
        // 4 Cycles
        private static void Execute158(Core core)
        {
            // Clears bit 3 of the byte at address registersHL.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) & 0xF7);
        }

        // RES 3,A
        // 2 Cycles
        private static void Execute159(Core core)
        {
            // A=0x18 gives 0x10.
            core.cpu.registerA = core.cpu.registerA & 0xF7;
        }

        // RES 4,B
        // 2 Cycles
        private static void Execute160(Core core)
        {
            // Mask 0xEF clears bit 4, e.g. B=0x10 gives 0x00.
            core.cpu.registerB = core.cpu.registerB & 0xEF;
        }

        // RES 4,C
        // 2 Cycles
        private static void Execute161(Core core)
        {
            // C=0xFF gives 0xEF.
            core.cpu.registerC = core.cpu.registerC & 0xEF;
        }

        // RES 4,D
        // 2 Cycles
        private static void Execute162(Core core)
        {
            // Flags untouched.
            core.cpu.registerD = core.cpu.registerD & 0xEF;
        }

        // RES 4,E
        // 2 Cycles
        private static void Execute163(Core core)
        {
            // E=0x31 gives 0x21.
            core.cpu.registerE = core.cpu.registerE & 0xEF;
        }

        // RES 4,H
        // 2 Cycles
        private static void Execute164(Core core)
        {
            // Bit 4 of H is bit 12 of the pair; mask 0xEFFF.
            core.cpu.registersHL = core.cpu.registersHL & 0xEFFF;
        }

        // RES 4,L
        // 2 Cycles
        private static void Execute165(Core core)
        {
            // Mask 0xFFEF clears L's bit 4.
            core.cpu.registersHL = core.cpu.registersHL & 0xFFEF;
        }

        // RES 4,(HL)
        // 4 Cycles
        private static void Execute166(Core core)
        {
            // Clears bit 4 of the memory byte and writes it back.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) & 0xEF);
        }

        // RES 4,A
        // 2 Cycles
        private static void Execute167(Core core)
        {
            // A=0x1F gives 0x0F.
            core.cpu.registerA = core.cpu.registerA & 0xEF;
        }

        // RES 5,B
        // 2 Cycles
        private static void Execute168(Core core)
        {
            // Mask 0xDF clears bit 5, e.g. B=0x20 gives 0x00.
            core.cpu.registerB = core.cpu.registerB & 0xDF;
        }

        // RES 5,C
        // 2 Cycles
        private static void Execute169(Core core)
        {
            // C=0xFF gives 0xDF.
            core.cpu.registerC = core.cpu.registerC & 0xDF;
        }

        // RES 5,D
        // 2 Cycles
        private static void Execute170(Core core)
        {
            // No flags change.
            core.cpu.registerD = core.cpu.registerD & 0xDF;
        }

        // RES 5,E
        // 2 Cycles
        private static void Execute171(Core core)
        {
            // E=0x61 gives 0x41.
            core.cpu.registerE = core.cpu.registerE & 0xDF;
        }

        // RES 5,H
        // 2 Cycles
        private static void Execute172(Core core)
        {
            // Bit 5 of H is bit 13 of the pair; mask 0xDFFF.
            core.cpu.registersHL = core.cpu.registersHL & 0xDFFF;
        }

        // RES 5,L
        // 2 Cycles
        private static void Execute173(Core core)
        {
            // Mask 0xFFDF clears L's bit 5.
            core.cpu.registersHL = core.cpu.registersHL & 0xFFDF;
        }

        // RES 5,(HL)
        // 4 Cycles
        private static void Execute174(Core core)
        {
            // Clears bit 5 of the byte at address registersHL.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) & 0xDF);
        }

        // RES 5,A
        // 2 Cycles
        private static void Execute175(Core core)
        {
            // A=0x3C gives 0x1C.
            core.cpu.registerA = core.cpu.registerA & 0xDF;
        }

        // RES 6,B
        // 2 Cycles
        private static void Execute176(Core core)
        {
            // Mask 0xBF clears bit 6, e.g. B=0xC0 gives 0x80.
            core.cpu.registerB = core.cpu.registerB & 0xBF;
        }

        // RES 6,C
        // 2 Cycles
        private static void Execute177(Core core)
        {
            // C=0x40 gives 0x00.
            core.cpu.registerC = core.cpu.registerC & 0xBF;
        }

        // RES 6,D
        // 2 Cycles
        private static void Execute178(Core core)
        {
            // Flags untouched.
            core.cpu.registerD = core.cpu.registerD & 0xBF;
        }

        // RES 6,E
        // 2 Cycles
        private static void Execute179(Core core)
        {
            // E=0xFF gives 0xBF.
            core.cpu.registerE = core.cpu.registerE & 0xBF;
        }

        // RES 6,H
        // 2 Cycles
        private static void Execute180(Core core)
        {
            // Bit 6 of H is bit 14 of the pair; mask 0xBFFF.
            core.cpu.registersHL = core.cpu.registersHL & 0xBFFF;
        }

        // RES 6,L
        // 2 Cycles
        private static void Execute181(Core core)
        {
            // Mask 0xFFBF clears L's bit 6.
            core.cpu.registersHL = core.cpu.registersHL & 0xFFBF;
        }

        // RES 6,(HL)
        // 4 Cycles
        private static void Execute182(Core core)
        {
            // Clears bit 6 of the memory byte.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) & 0xBF);
        }

        // RES 6,A
        // 2 Cycles
        private static void Execute183(Core core)
        {
            // A=0x41 gives 0x01.
            core.cpu.registerA = core.cpu.registerA & 0xBF;
        }

        // RES 7,B
        // 2 Cycles
        private static void Execute184(Core core)
        {
            // Mask 0x7F clears the top bit, e.g. B=0x80 gives 0x00 while the zero flag stays as it
            // was.
            core.cpu.registerB = core.cpu.registerB & 0x7F;
        }

        // RES 7,C
        // 2 Cycles
        private static void Execute185(Core core)
        {
            // C=0xFF gives 0x7F.
            core.cpu.registerC = core.cpu.registerC & 0x7F;
        }

        // RES 7,D
        // 2 Cycles
        private static void Execute186(Core core)
        {
            // No flags change.
            core.cpu.registerD = core.cpu.registerD & 0x7F;
        }

        // RES 7,E
        // 2 Cycles
        private static void Execute187(Core core)
        {
            // E=0x81 gives 0x01.
            core.cpu.registerE = core.cpu.registerE & 0x7F;
        }

        // RES 7,H
        // 2 Cycles
        private static void Execute188(Core core)
        {
            // Bit 7 of H is bit 15 of the pair; mask 0x7FFF, e.g. HL=0xFFFF gives 0x7FFF.
            core.cpu.registersHL = core.cpu.registersHL & 0x7FFF;
        }

        // RES 7,L
        // 2 Cycles
        private static void Execute189(Core core)
        {
            // Mask 0xFF7F clears L's bit 7 and keeps H.
            core.cpu.registersHL = core.cpu.registersHL & 0xFF7F;
        }

        // RES 7,(HL)
        // 4 Cycles
        private static void Execute190(Core core)
        {
            // Clears the top bit of the byte at address registersHL.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) & 0x7F);
        }

        // RES 7,A
        // 2 Cycles
        private static void Execute191(Core core)
        {
            // A=0xFF gives 0x7F.
            core.cpu.registerA = core.cpu.registerA & 0x7F;
        }

        // SET 0,B
        // 2 Cycles
        private static void Execute192(Core core)
        {
            // Sets bit 0 by ORing with 0x01. No flag is read or written, e.g. B=0x00 gives 0x01
            // and the zero flag is not cleared.
            core.cpu.registerB = core.cpu.registerB | 0x01;
        }

        // SET 0,C
        // 2 Cycles
        private static void Execute193(Core core)
        {
            // C=0x01 is unchanged, as the bit was already set.
            core.cpu.registerC = core.cpu.registerC | 0x01;
        }

        // SET 0,D
        // 2 Cycles
        private static void Execute194(Core core)
        {
            // OR only adds bits; D stays within 0x00–0xFF if it started there.
            core.cpu.registerD = core.cpu.registerD | 0x01;
        }

        // SET 0,E
        // 2 Cycles
        private static void Execute195(Core core)
        {
            // E=0xFE gives 0xFF.
            core.cpu.registerE = core.cpu.registerE | 0x01;
        }

        // SET 0,H
        // 2 Cycles
        private static void Execute196(Core core)
        {
            // H's bit 0 is bit 8 of the pair, so 0x100 is ORed; e.g. HL=0x00AB gives 0x01AB.
            core.cpu.registersHL = core.cpu.registersHL | 0x100;
        }

        // SET 0,L
        // 2 Cycles
        private static void Execute197(Core core)
        {
            // 0x01 on the pair sets L's bit 0 and leaves H alone.
            core.cpu.registersHL = core.cpu.registersHL | 0x01;
        }

        // SET 0,(HL)
        // 4 Cycles
        private static void Execute198(Core core)
        {
            // Read-modify-write: the read happens first as the argument, then the byte with bit 0
            // set is written to the same address.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) | 0x01);
        }

        // SET 0,A
        // 2 Cycles
        private static void Execute199(Core core)
        {
            // A=0x10 gives 0x11.
            core.cpu.registerA = core.cpu.registerA | 0x01;
        }

        // SET 1,B
        // 2 Cycles
        private static void Execute200(Core core)
        {
            // Sets bit 1 with 0x02, e.g. B=0x00 gives 0x02.
            core.cpu.registerB = core.cpu.registerB | 0x02;
        }

        // SET 1,C
        // 2 Cycles
        private static void Execute201(Core core)
        {
            // C=0xFD gives 0xFF.
            core.cpu.registerC = core.cpu.registerC | 0x02;
        }

        // SET 1,D
        // 2 Cycles
        private static void Execute202(Core core)
        {
            // No flags change.
            core.cpu.registerD = core.cpu.registerD | 0x02;
        }

        // SET 1,E
        // 2 Cycles
        private static void Execute203(Core core)
        {
            // E=0x02 is unchanged.
            core.cpu.registerE = core.cpu.registerE | 0x02;
        }

        // SET 1,H
        // 2 Cycles
        private static void Execute204(Core core)
        {
            // Bit 1 of H is bit 9 of the pair, value 0x200.
            core.cpu.registersHL = core.cpu.registersHL | 0x200;
        }

        // SET 1,L
        // 2 Cycles
        private static void Execute205(Core core)
        {
            // 0x02 on the pair sets L's bit 1.
            core.cpu.registersHL = core.cpu.registersHL | 0x02;
        }

        // SET 1,(HL)
        // 4 Cycles
        private static void Execute206(Core core)
        {
            // Sets bit 1 of the memory byte and writes it back.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) | 0x02);
        }

        // SET 1,A
        // 2 Cycles
        private static void Execute207(Core core)
        {
            // A=0x01 gives 0x03.
            core.cpu.registerA = core.cpu.registerA | 0x02;
        }

        // SET 2,B
        // 2 Cycles
        private static void Execute208(Core core)
        {
            // Sets bit 2 with 0x04, e.g. B=0x03 gives 0x07.
            core.cpu.registerB = core.cpu.registerB | 0x04;
        }

        // SET 2,C
        // 2 Cycles
        private static void Execute209(Core core)
        {
            // C=0x04 is unchanged.
            core.cpu.registerC = core.cpu.registerC | 0x04;
        }

        // SET 2,D
        // 2 Cycles
        private static void Execute210(Core core)
        {
            // Flags untouched.
            core.cpu.registerD = core.cpu.registerD | 0x04;
        }

        // SET 2,E
        // 2 Cycles
        private static void Execute211(Core core)
        {
            // E=0xF0 gives 0xF4.
            core.cpu.registerE = core.cpu.registerE | 0x04;
        }

        // SET 2,H
        // 2 Cycles
        private static void Execute212(Core core)
        {
            // Bit 2 of H is bit 10 of the pair, value 0x400.
            core.cpu.registersHL = core.cpu.registersHL | 0x400;
        }

        // SET 2,L
        // 2 Cycles
        private static void Execute213(Core core)
        {
            // 0x04 on the pair sets L's bit 2.
            core.cpu.registersHL = core.cpu.registersHL | 0x04;
        }

        // SET 2,(HL)
        // 4 Cycles
        private static void Execute214(Core core)
        {
            // Sets bit 2 of the byte at address registersHL.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) | 0x04);
        }

        // SET 2,A
        // 2 Cycles
        private static void Execute215(Core core)
        {
            // A=0x00 gives 0x04.
            core.cpu.registerA = core.cpu.registerA | 0x04;
        }

        // SET 3,B
        // 2 Cycles
        private static void Execute216(Core core)
        {
            // Sets bit 3 with 0x08, e.g. B=0x07 gives 0x0F.
            core.cpu.registerB = core.cpu.registerB | 0x08;
        }

        // SET 3,C
        // 2 Cycles
        private static void Execute217(Core core)
        {
            // C=0x00 gives 0x08.
            core.cpu.registerC = core.cpu.registerC | 0x08;
        }

        // SET 3,D
        // 2 Cycles
        private static void Execute218(Core core)
        {
            // No flags change.
            core.cpu.registerD = core.cpu.registerD | 0x08;
        }

        // SET 3,E
        // 2 Cycles
        private static void Execute219(Core core)
        {
            // E=0xF7 gives 0xFF.
            core.cpu.registerE = core.cpu.registerE | 0x08;
        }

        // SET 3,H
        // 2 Cycles
        private static void Execute220(Core core)
        {
            // Bit 3 of H is bit 11 of the pair, value 0x800.
            core.cpu.registersHL = core.cpu.registersHL | 0x800;
        }

        // SET 3,L
        // 2 Cycles
        private static void Execute221(Core core)
        {
            // 0x08 on the pair sets L's bit 3.
            core.cpu.registersHL = core.cpu.registersHL | 0x08;
        }

        // SET 3,(HL)
        // 4 Cycles
        private static void Execute222(Core core)
        {
            // Sets bit 3 of the memory byte.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) | 0x08);
        }

        // SET 3,A
        // 2 Cycles
        private static void Execute223(Core core)
        {
            // A=0x08 is unchanged.
            core.cpu.registerA = core.cpu.registerA | 0x08;
        }

        // SET 4,B
        // 2 Cycles
        private static void Execute224(Core core)
        {
            // Sets bit 4 with 0x10, e.g. B=0x0F gives 0x1F.
            core.cpu.registerB = core.cpu.registerB | 0x10;
        }

        // SET 4,C
        // 2 Cycles
        private static void Execute225(Core core)
        {
            // C=0x00 gives 0x10.
            core.cpu.registerC = core.cpu.registerC | 0x10;
        }

        // SET 4,D
        // 2 Cycles
        private static void Execute226(Core core)
        {
            // Flags untouched.
            core.cpu.registerD = core.cpu.registerD | 0x10;
        }

        // SET 4,E
        // 2 Cycles
        private static void Execute227(Core core)
        {
            // E=0xEF gives 0xFF.
            core.cpu.registerE = core.cpu.registerE | 0x10;
        }

        // SET 4,H
        // 2 Cycles
        private static void Execute228(Core core)
        {
            // Bit 4 of H is bit 12 of the pair, value 0x1000.
            core.cpu.registersHL = core.cpu.registersHL | 0x1000;
        }

        // SET 4,L
        // 2 Cycles
        private static void Execute229(Core core)
        {
            // 0x10 on the pair sets L's bit 4.
            core.cpu.registersHL = core.cpu.registersHL | 0x10;
        }

        // SET 4,(HL)
        // 4 Cycles
        private static void Execute230(Core core)
        {
            // Sets bit 4 of the byte at address registersHL.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) | 0x10);
        }

        // SET 4,A
        // 2 Cycles
        private static void Execute231(Core core)
        {
            // A=0x20 gives 0x30.
            core.cpu.registerA = core.cpu.registerA | 0x10;
        }

        // SET 5,B
        // 2 Cycles
        private static void Execute232(Core core)
        {
            // Sets bit 5 with 0x20, e.g. B=0x00 gives 0x20.
            core.cpu.registerB = core.cpu.registerB | 0x20;
        }

        // SET 5,C
        // 2 Cycles
        private static void Execute233(Core core)
        {
            // C=0xDF gives 0xFF.
            core.cpu.registerC = core.cpu.registerC | 0x20;
        }

        // SET 5,D
        // 2 Cycles
        private static void Execute234(Core core)
        {
            // No flags change.
            core.cpu.registerD = core.cpu.registerD | 0x20;
        }

        // SET 5,E
        // 2 Cycles
        private static void Execute235(Core core)
        {
            // E=0x20 is unchanged.
            core.cpu.registerE = core.cpu.registerE | 0x20;
        }

        // SET 5,H
        // 2 Cycles
        private static void Execute236(Core core)
        {
            // Bit 5 of H is bit 13 of the pair, value 0x2000.
            core.cpu.registersHL = core.cpu.registersHL | 0x2000;
        }

        // SET 5,L
        // 2 Cycles
        private static void Execute237(Core core)
        {
            // 0x20 on the pair sets L's bit 5.
            core.cpu.registersHL = core.cpu.registersHL | 0x20;
        }

        // SET 5,(HL)
        // 4 Cycles
        private static void Execute238(Core core)
        {
            // Sets bit 5 of the memory byte and writes it back.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) | 0x20);
        }

        // SET 5,A
        // 2 Cycles
        private static void Execute239(Core core)
        {
            // A=0x1F gives 0x3F.
            core.cpu.registerA = core.cpu.registerA | 0x20;
        }

        // SET 6,B
        // 2 Cycles
        private static void Execute240(Core core)
        {
            // Sets bit 6 with 0x40, e.g. B=0x80 gives 0xC0.
            core.cpu.registerB = core.cpu.registerB | 0x40;
        }

        // SET 6,C
        // 2 Cycles
        private static void Execute241(Core core)
        {
            // C=0x00 gives 0x40.
            core.cpu.registerC = core.cpu.registerC | 0x40;
        }

        // SET 6,D
        // 2 Cycles
        private static void Execute242(Core core)
        {
            // Flags untouched.
            core.cpu.registerD = core.cpu.registerD | 0x40;
        }

        // SET 6,E
        // 2 Cycles
        private static void Execute243(Core core)
        {
            // E=0xBF gives 0xFF.
            core.cpu.registerE = core.cpu.registerE | 0x40;
        }

        // SET 6,H
        // 2 Cycles
        private static void Execute244(Core core)
        {
            // Bit 6 of H is bit 14 of the pair, value 0x4000.
            core.cpu.registersHL = core.cpu.registersHL | 0x4000;
        }

        // SET 6,L
        // 2 Cycles
        private static void Execute245(Core core)
        {
            // 0x40 on the pair sets L's bit 6.
            core.cpu.registersHL = core.cpu.registersHL | 0x40;
        }

        // SET 6,(HL)
        // 4 Cycles
        private static void Execute246(Core core)
        {
            // Sets bit 6 of the byte at address registersHL.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) | 0x40);
        }

        // SET 6,A
        // 2 Cycles
        private static void Execute247(Core core)
        {
            // A=0x01 gives 0x41.
            core.cpu.registerA = core.cpu.registerA | 0x40;
        }

        // SET 7,B
        // 2 Cycles
        private static void Execute248(Core core)
        {
            // Sets the top bit with 0x80, e.g. B=0x7F gives 0xFF.
            core.cpu.registerB = core.cpu.registerB | 0x80;
        }

        // SET 7,C
        // 2 Cycles
        private static void Execute249(Core core)
        {
            // C=0x00 gives 0x80.
            core.cpu.registerC = core.cpu.registerC | 0x80;
        }

        // SET 7,D
        // 2 Cycles
        private static void Execute250(Core core)
        {
            // No flags change.
            core.cpu.registerD = core.cpu.registerD | 0x80;
        }

        // SET 7,E
        // 2 Cycles
        private static void Execute251(Core core)
        {
            // E=0x80 is unchanged.
            core.cpu.registerE = core.cpu.registerE | 0x80;
        }

        // SET 7,H
        // 2 Cycles
        private static void Execute252(Core core)
        {
            // Bit 7 of H is bit 15 of the pair, value 0x8000; e.g. HL=0x00AB gives 0x80AB.
            core.cpu.registersHL = core.cpu.registersHL | 0x8000;
        }

        // SET 7,L
        // 2 Cycles
        private static void Execute253(Core core)
        {
            // 0x80 on the pair sets L's bit 7, not H's.
            core.cpu.registersHL = core.cpu.registersHL | 0x80;
        }

        // SET 7,(HL)
        // 4 Cycles
        private static void Execute254(Core core)
        {
            // Sets the top bit of the memory byte; a byte already above 0x7F is written back
            // unchanged.
            core.memory.Write(core.cpu.registersHL, core.memory.Read(core.cpu.registersHL) | 0x80);
        }

        // SET 7,A
        // 2 Cycles
        private static void Execute255(Core core)
        {
            // A=0x01 gives 0x81.
            core.cpu.registerA = core.cpu.registerA | 0x80;
        }
    }
}
