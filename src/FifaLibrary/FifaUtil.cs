using System;

namespace FifaLibrary {
    #region FifaUtil
    /// <summary>
    /// Bit counts, day numbers and the CRC used by the database files.
    /// </summary>
    public static class FifaUtil {
        private static readonly DateTime c_DayZero = new DateTime(1582, 10, 14);

        /// <summary>
        /// Number of binary digits of range: 99 gives 7, 128 gives 8 and 0 gives 1.
        /// </summary>
        public static int ComputeBitUsed(uint range) {
            int bits = 1;
            while ((range >>= 1) != 0) bits++;
            return bits;
        }

        /// <summary>
        /// Number of whole days from 14 October 1582 to date.
        /// </summary>
        public static int ConvertFromDate(DateTime date) {
            return (date.Date - c_DayZero).Days;
        }

        public static DateTime ConvertToDate(int days) {
            return c_DayZero.AddDays(days);
        }

        /// <summary>
        /// CRC-32/MPEG-2 of count bytes of data from offset: polynomial 0x04C11DB7, start value
        /// 0xFFFFFFFF, most significant bit first, no reflection and no final xor.
        /// </summary>
        public static uint ComputeCrc(byte[] data, int offset, int count) {
            uint crc = 0xFFFFFFFF;
            for (int i = offset; i < offset + count; i++) {
                crc ^= (uint)data[i] << 24;
                for (int b = 0; b < 8; b++) {
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
                }
            }
            return crc;
        }
    }
    #endregion
}
