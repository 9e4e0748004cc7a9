/*
 * Tracks a pressed or released state for each virtual-key code as one bit in a 32-byte array,
 * which gives 256 bits for codes 0 to 255. A key's bit lives in byte vkCode / 8 at position vkCode
 * % 8, and codes above 255 fall outside the array. Every method that reads or writes the array
 * takes syncObject's lock. The == and != operators compare the bit arrays, while Equals and
 * GetHashCode keep reference identity.
 */
namespace KeyFu
{
    using System;
    using System.Windows.Forms;
    using System.Security.Permissions;

    class lowLevelKeystateClass
    {
        protected object syncObject = null;
        protected internal byte[] vKeys = null;

        internal lowLevelKeystateClass() : base()
        {
            syncObject = new object();
            lock (syncObject)
            {
                vKeys = new byte[32];
            }
        }

        ~lowLevelKeystateClass()
        {
            lock (syncObject)
            {
                vKeys = null;
            }
            syncObject = null;
            GC.Collect();
        }

        internal void setKeyDown(ushort vkCode, bool value)
        {
            // Example: vkCode 65 gives byte 8, bit 1 and mask 0x02.
            int index = vkCode / 8;
            int bitIndex = vkCode % 8;
            byte mask = (byte)(1 << bitIndex);
            lock (syncObject)
            {
                // The bit is set first and then cleared by XOR when value is false, so it ends up
                // equal to value whatever it held before.
                vKeys[index] |= mask;
                if (!value)
                {
                    vKeys[index] ^= mask;
                }
            }
        }

        internal void setAllDown(bool value)
        {
            byte tempValue = (byte)(value ? 0xFF : 0x00);
            
            lock (syncObject)
            {
                for (int i = 0; i < vKeys.Length; i++)
                {
                    vKeys[i] = tempValue;
                }
            }
        }

        internal bool getKeyDown(ushort vkCode)
        {
            int index = vkCode / 8;
            int bitIndex = vkCode % 8;
            byte mask = (byte)(1 << bitIndex);
            byte keyValue = 0;

            lock (syncObject)
            {
                keyValue = vKeys[index];
            }

            return (keyValue & mask) > 0;
        }

        internal bool toggleKeyDown(ushort vkCode)
        {
            int index = vkCode / 8;
            int bitIndex = vkCode % 8;
            byte mask = (byte)(1 << bitIndex);
            byte keyValue = 0;

            lock (syncObject)
            {
                // The bit is flipped and the byte read inside one lock, so the returned state is
                // the one this call produced.
                vKeys[index] ^= mask;
                keyValue = vKeys[index];
            }

            return (keyValue & mask) > 0;
        }

        internal void reset()
        {
            lock (syncObject)
            {
                for (int i = 0; i < vKeys.Length; i++)
                {
                    vKeys[i] = 0x00;
                }
            }
        }

        /// <summary>
        /// Reference equality, unlike the == operator, which compares key bits.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns true only when all 32 bytes match; both arguments must be non-null.
        /// </summary>
        public static bool operator ==(lowLevelKeystateClass a, lowLevelKeystateClass b)
        {
            bool result = true;

            for (int i = 0; i < a.vKeys.Length; i++)
            {
                result = (a.vKeys[i] == b.vKeys[i]);
                if (!result) break;
            }

            return result;
        }

        public static bool operator !=(lowLevelKeystateClass a, lowLevelKeystateClass b)
        {
            bool result = true;

            for (int i = 0; i < a.vKeys.Length; i++)
            {
                // Returns true at the first byte that differs and false only when every byte
                // matches.
                result = (a.vKeys[i] != b.vKeys[i]);
                if (result) break;
            }

            return result;
        }
    }
}
