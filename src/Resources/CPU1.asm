; CPU1: the ROM that Program starts with (src/Resources/CPU1.bytes).
; 32 KiB; every byte not listed here is 0. Each line: address, bytes, instruction.
; It turns the LCD on with three tiles (blank, hollow square, solid square), then each frame
; waits in HALT for VBlank, reads the keys, draws tile row 1 as eight squares (Right, Left, Up,
; Down, A, B, Select, Start: solid while held), adds 1 to the byte at $A000 (battery RAM) on
; each new press of A, and draws that byte on tile row 3 (solid for a 1 bit, high bit first).

        org  $0040
0040  D9                reti                    ; VBlank: only wakes the HALT

        org  $0100
0100  00                nop
0101  C3 50 01          jp   start
        org  $0134
0134  43 50 55 31       db   "CPU1"              ; title; zeros to $0143: not a colour cartridge
0147  03                db   $03                 ; MBC1 + RAM + battery
0148  00                db   $00                 ; 32 KiB ROM
0149  02                db   $02                 ; 8 KiB RAM
014D  C9                db   $C9                 ; header checksum
        org  $0150
start:
0150  F3                di
0151  31 FE FF          ld   sp, $FFFE
0154  AF                xor  a
0155  E0 40             ldh  [$40], a            ; LCD off
0157  21 00 98          ld   hl, $9800           ; clear the tile map
015A  01 00 04          ld   bc, $0400
clear:
015D  AF                xor  a
015E  22                ld   [hl+], a
015F  0B                dec  bc
0160  78                ld   a, b
0161  B1                or   c
0162  20 F9             jr   nz, clear
0164  21 00 80          ld   hl, $8000           ; tiles 0-2: blank, hollow, solid
0167  11 D5 01          ld   de, tiles
016A  06 30             ld   b, 48
copy:
016C  1A                ld   a, [de]
016D  13                inc  de
016E  22                ld   [hl+], a
016F  05                dec  b
0170  20 FA             jr   nz, copy
0172  3E E4             ld   a, $E4
0174  E0 47             ldh  [$47], a            ; BGP
0176  3E 0A             ld   a, $0A
0178  EA 00 00          ld   [$0000], a          ; cartridge RAM on
017B  AF                xor  a
017C  E0 80             ldh  [$80], a            ; keys held last frame
017E  3E 01             ld   a, $01
0180  E0 FF             ldh  [$FF], a            ; IE: VBlank
0182  3E 91             ld   a, $91
0184  E0 40             ldh  [$40], a            ; LCD on, background from $9800, tiles at $8000
0186  FB                ei
main:
0187  76                halt                     ; until VBlank
0188  3E 20             ld   a, $20
018A  E0 00             ldh  [$00], a            ; directions
018C  F0 00             ldh  a, [$00]
018E  E6 0F             and  $0F
0190  47                ld   b, a
0191  3E 10             ld   a, $10
0193  E0 00             ldh  [$00], a            ; buttons
0195  F0 00             ldh  a, [$00]
0197  E6 0F             and  $0F
0199  CB 37             swap a
019B  B0                or   b
019C  2F                cpl                      ; 1 = held: Right Left Up Down A B Select Start from bit 0
019D  4F                ld   c, a
019E  3E 30             ld   a, $30
01A0  E0 00             ldh  [$00], a
01A2  F0 80             ldh  a, [$80]
01A4  2F                cpl
01A5  A1                and  c                   ; new presses
01A6  CB 67             bit  4, a
01A8  28 04             jr   z, held
01AA  21 00 A0          ld   hl, $A000
01AD  34                inc  [hl]                ; count a new press of A
held:
01AE  79                ld   a, c
01AF  E0 80             ldh  [$80], a
01B1  21 20 98          ld   hl, $9820           ; tile row 1: a square a key
01B4  06 08             ld   b, 8
keys:
01B6  CB 39             srl  c
01B8  3E 01             ld   a, 1
01BA  CE 00             adc  a, 0                ; solid when held
01BC  22                ld   [hl+], a
01BD  05                dec  b
01BE  20 F6             jr   nz, keys
01C0  FA 00 A0          ld   a, [$A000]
01C3  4F                ld   c, a
01C4  21 60 98          ld   hl, $9860           ; tile row 3: the count, high bit first
01C7  06 08             ld   b, 8
count:
01C9  CB 21             sla  c
01CB  3E 01             ld   a, 1
01CD  CE 00             adc  a, 0                ; solid for a 1 bit
01CF  22                ld   [hl+], a
01D0  05                dec  b
01D1  20 F6             jr   nz, count
01D3  18 B2             jr   main
tiles:
01D5                    db   0 x 16              ; blank
01D5  00 00 00 00 00 00 00 00
01DD  00 00 00 00 00 00 00 00
01E5                    db   $FF x 2, ($81 x 2) x 6, $FF x 2 ; hollow square
01E5  FF FF 81 81 81 81 81 81
01ED  81 81 81 81 81 81 FF FF
01F5                    db   $FF x 16            ; solid square
01F5  FF FF FF FF FF FF FF FF
01FD  FF FF FF FF FF FF FF FF
