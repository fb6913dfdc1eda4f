using UnityEngine;

namespace GB.Input
{
    /// <summary>
    /// Holds the eight key states as one byte, active low, and mirrors them into the joypad
    /// register.
    /// </summary>
    public class Keyboard
    {
        Core core;
        /// <summary>
        /// Bits 0-3 are directions and bits 4-7 are buttons. All ones means no key is held.
        /// </summary>
        public long JoyPad = 0b11111111;

        public Keyboard(Core core)
        {
            this.core = core;
        }

        public void JoyPadEvent(KeyCode key, bool down)
        {
            int n = 0;
            switch (key)
            {
                case KeyCode.RightArrow: n = 0; break;
                case KeyCode.LeftArrow: n = 1; break;
                case KeyCode.UpArrow: n = 2; break;
                case KeyCode.DownArrow: n = 3; break;
                case KeyCode.Z: n = 4; break;
                case KeyCode.X: n = 5; break;
                case KeyCode.RightShift: n = 6; break;
                case KeyCode.Return: n = 7; break;
            }
            if (down)
            {
                // A press clears the key's bit, because 0 means pressed.
                JoyPad &= 0xFF ^ (1 << n);
            }
            else
            {
                JoyPad |= (1 << n);
            }
            //Update the joypad register
            UpdateRegister();
        }

        /// <summary>
        /// Sets the joypad register's key bits from the held keys, for the rows its select bits
        /// choose.
        /// </summary>
        public void UpdateRegister()
        {
            core.memory.memory[0xFF00] = (core.memory.memory[0xFF00] & 0x30)
                + (((core.memory.memory[0xFF00] & 0x20) == 0 ? JoyPad >> 4 : 0x0F)
                    & ((core.memory.memory[0xFF00] & 0x10) == 0 ? JoyPad & 0x0F : 0x0F));
        }
        //P1/JOYP
        //Bit 7 - Not used
        //Bit 6 - Not used
        //Bit 5 - P15 Select Button Keys(0 = Select)
        //Bit 4 - P14 Select Direction Keys(0 = Select)
        //Bit 3 - P13 Input Down or Start(0 = Pressed)
        //Bit 2 - P12 Input Up or Select(0 = Pressed)
        //Bit 1 - P11 Input Left or B(0 = Pressed)
        //Bit 0 - P10 Input Right or A(0 = Pressed)
    }
}
