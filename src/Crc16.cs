/*
 * Computes a 16-bit CRC over a byte array, most significant bit first, with polynomial 0x1021,
 * start value 0xFFFF and no final XOR. It uses a 256-entry table that the constructor fills once,
 * so each input byte costs one lookup and one shift.
 */
namespace ELTAZA
{
    public class Crc16
    {
        const ushort polynomial = 0x1021;
        const ushort initialValue = 0xFFFF;

        /// <summary>
        /// Entry i is the register change caused by top byte i. InitLookupTable computes it bit by
        /// bit, and nothing writes to the table after that.
        /// </summary>
        ushort[] lookupTable = new ushort[256];

        public Crc16()
        {
            InitLookupTable();    
        }

        public ushort ComputeChecksum(byte[] bytes)
        {
            ushort calc = initialValue;

            for (int i = 0; i < bytes.Length; ++i)
            {
                // The register's top byte XOR the input byte gives an index from 0 to 255. The
                // shift happens in int, and the ushort cast then drops the old top byte.
                calc = (ushort)((calc << 8) ^ (lookupTable[(calc >> 8) ^ bytes[i]]));
            }
            return calc;
        }

        public byte[] ComputeChecksumBytes(byte[] bytes)
        {
            ushort crc = ComputeChecksum(bytes);
            // The low byte comes first: a CRC of 0x29B1 gives { 0xB1, 0x29 }.
            byte[] checkSum = new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
            return checkSum;
        }

        private void InitLookupTable()
        {
            for (int i = 0; i < lookupTable.Length; ++i)
            {
                ushort val = 0;
                ushort tmp = (ushort)(i << 8);

                for (int j = 0; j < 8; ++j)
                {
                    if (((val ^ tmp) & 0x8000) != 0)
                    {
                        val = (ushort)((val << 1) ^ polynomial);
                    }
                    else
                    {
                        val <<= 1;
                    }
                    tmp <<= 1;
                }
                lookupTable[i] = val;
            }
        }
    }
}
