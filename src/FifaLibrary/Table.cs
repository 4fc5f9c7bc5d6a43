/*
 * Decodes one table from a database byte image into rows of values and encodes those rows back.
 * The constructor reads the descriptor, copies the header bytes, and decodes each valid record
 * field by field through ReadValue and ReadBits. ConvertToDataTable and ConvertFromDataTable move
 * the rows to and from a DataTable whose columns follow field order. ToBytes packs the rows into a
 * zeroed record buffer and a new string block, then patches the copied header. Edits made in a
 * DataTable reach ToBytes only after ConvertFromDataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace FifaLibrary {
    #region Table
    /// <summary>
    /// One table of a database: its descriptor and its valid records, each held as the values of
    /// its fields (string, int or float).
    /// </summary>
    public class Table {
        /// <summary>
        /// The table header and the field descriptors, kept as read. Lengths, counts and the CRC
        /// are patched on write.
        /// </summary>
        private byte[] m_Head;
        private TableDescriptor m_TableDescriptor;
        private List<object[]> m_Records = new List<object[]>();

        public TableDescriptor TableDescriptor {
            get { return m_TableDescriptor; }
        }

        public Table(byte[] data, int offset, string shortName, XmlDocument xml) {
            m_TableDescriptor = new TableDescriptor(data, offset, shortName, xml);
            FieldDescriptor[] fields = m_TableDescriptor.FieldDescriptors;
            int recordSize = m_TableDescriptor.RecordSize;

            // The header is 36 bytes plus one 16-byte descriptor per field, the same layout
            // TableDescriptor reads. With 5 fields the head is 116 bytes.
            m_Head = new byte[36 + 16 * fields.Length];
            Array.Copy(data, offset, m_Head, 0, m_Head.Length);

            // These are 16-bit counts at bytes 16 and 18. All nStored records take space, so the
            // strings begin after them. With 10 stored, 8 valid and a record size of 12, the
            // strings start 120 bytes after recordsStart.
            int nStored = BitConverter.ToUInt16(data, offset + 16);
            int nValid = BitConverter.ToUInt16(data, offset + 18);
            int recordsStart = offset + m_Head.Length;
            int stringsStart = recordsStart + nStored * recordSize;

            // Only the first nValid records are rows.
            for (int r = 0; r < nValid; r++) {
                int recordStart = recordsStart + r * recordSize;
                object[] values = new object[fields.Length];
                for (int c = 0; c < fields.Length; c++) {
                    values[c] = ReadValue(data, recordStart, stringsStart, fields[c]);
                }
                m_Records.Add(values);
            }
        }

        private static object ReadValue(byte[] data, int recordStart, int stringsStart, FieldDescriptor f) {
            switch (f.FieldType) {
                case FieldDescriptor.EFieldTypes.EString1:
                    // Inline text uses whole bytes, so BitOffset and Depth are divided by 8, and
                    // Depth/8 is the most it can read.
                    return ReadString(data, recordStart + f.BitOffset / 8, f.Depth / 8);
                case FieldDescriptor.EFieldTypes.EFloat:
                    // The 32 raw bits are reinterpreted as an IEEE single, not converted
                    // numerically.
                    return BitConverter.ToSingle(BitConverter.GetBytes((uint)ReadBits(data, recordStart, f)), 0);
                case FieldDescriptor.EFieldTypes.EString2:
                case FieldDescriptor.EFieldTypes.ELongString:
                    // These fields store a byte offset into the string block, and the text runs to
                    // its zero byte.
                    return ReadString(data, stringsStart + (int)ReadBits(data, recordStart, f), int.MaxValue);
                default:
                    // Integers, dates and any other type code store the value minus RangeLow. A
                    // stored 5 with RangeLow 10 reads as 15.
                    return unchecked((int)((long)ReadBits(data, recordStart, f) + f.RangeLow));
            }
        }

        /// <summary>
        /// UTF-8 text from offset, ending at the first zero byte or after maxLength bytes.
        /// </summary>
        private static string ReadString(byte[] data, int offset, int maxLength) {
            int length = 0;
            while (length < maxLength && data[offset + length] != 0) length++;
            return Encoding.UTF8.GetString(data, offset, length);
        }

        /// <summary>
        /// Bit k of a record is bit (k mod 8) of byte (k div 8), and the field's first bit is the
        /// lowest bit of its value.
        /// </summary>
        private static ulong ReadBits(byte[] data, int recordStart, FieldDescriptor f) {
            ulong value = 0;
            for (int i = 0; i < f.Depth; i++) {
                int k = f.BitOffset + i;
                // With BitOffset 13 and i 0, k is 13, so this reads bit 5 of byte 1.
                if (((data[recordStart + k / 8] >> (k % 8)) & 1) != 0) value |= 1UL << i;
            }
            return value;
        }

        private static void WriteBits(byte[] data, int recordStart, FieldDescriptor f, ulong value) {
            for (int i = 0; i < f.Depth; i++) {
                int k = f.BitOffset + i;
                // Bits are only set, never cleared, so this relies on the freshly allocated,
                // zero-filled record buffer that ToBytes passes in.
                if (((value >> i) & 1) != 0) data[recordStart + k / 8] |= (byte)(1 << (k % 8));
            }
        }

        public DataTable ConvertToDataTable() {
            DataTable t = new DataTable(m_TableDescriptor.Name);
            foreach (FieldDescriptor f in m_TableDescriptor.FieldDescriptors) {
                t.Columns.Add(f.Name, f.ColumnType);
            }
            foreach (object[] values in m_Records) {
                t.Rows.Add(values);
            }
            return t;
        }

        public void ConvertFromDataTable(DataTable t) {
            m_Records.Clear();
            foreach (DataRow row in t.Rows) {
                // ItemArray is in column order, matching field order, and the table's rows replace
                // every record in the same order.
                m_Records.Add(row.ItemArray);
            }
        }

        /// <summary>
        /// Writes the table with every row stored and valid, the string block rebuilt and the
        /// lengths and CRCs recomputed. The record size and the fields' offsets and depths stay.
        /// </summary>
        public byte[] ToBytes() {
            FieldDescriptor[] fields = m_TableDescriptor.FieldDescriptors;
            int recordSize = m_TableDescriptor.RecordSize;
            byte[] records = new byte[m_Records.Count * recordSize];
            MemoryStream strings = new MemoryStream();

            for (int r = 0; r < m_Records.Count; r++) {
                for (int c = 0; c < fields.Length; c++) {
                    FieldDescriptor f = fields[c];
                    object value = m_Records[r][c];
                    switch (f.FieldType) {
                        case FieldDescriptor.EFieldTypes.EString1:
                            byte[] text = Encoding.UTF8.GetBytes(value.ToString());
                            // Text longer than Depth/8 bytes is cut. Shorter text leaves zero
                            // bytes, which end it when it is read back.
                            Array.Copy(text, 0, records, r * recordSize + f.BitOffset / 8, Math.Min(text.Length, f.Depth / 8));
                            break;
                        case FieldDescriptor.EFieldTypes.EFloat:
                            WriteBits(records, r * recordSize, f, BitConverter.ToUInt32(BitConverter.GetBytes(Convert.ToSingle(value)), 0));
                            break;
                        case FieldDescriptor.EFieldTypes.EString2:
                        case FieldDescriptor.EFieldTypes.ELongString:
                            // Each offset is the block length before the text. Writing "ab" and
                            // then "c" gives offsets 0 and 3, because of the trailing zeros.
                            WriteBits(records, r * recordSize, f, (ulong)strings.Length);
                            byte[] longText = Encoding.UTF8.GetBytes(value.ToString() + "\0");
                            strings.Write(longText, 0, longText.Length);
                            break;
                        default:
                            ulong mask = (1UL << f.Depth) - 1;
                            // Subtracting RangeLow and masking keeps Depth bits. With Depth 7 and
                            // RangeLow 10, the value 15 is stored as 5.
                            WriteBits(records, r * recordSize, f, (ulong)((long)Convert.ToInt32(value) - f.RangeLow) & mask);
                            break;
                    }
                }
            }

            // The layout is the head, the records, the string block, and then a 4-byte CRC.
            byte[] result = new byte[m_Head.Length + records.Length + strings.Length + 4];
            Array.Copy(m_Head, result, m_Head.Length);
            DbFile.WriteInt(result, 12, (int)strings.Length);
            // Both 16-bit counts at 16 and 18 become the row count, so every row is stored and
            // valid.
            DbFile.WriteInt(result, 16, m_Records.Count | (m_Records.Count << 16));
            // The header CRC covers bytes 0 to 31, so it must come after the length and count
            // patches above.
            DbFile.WriteInt(result, 32, (int)FifaUtil.ComputeCrc(result, 0, 32));
            Array.Copy(records, 0, result, m_Head.Length, records.Length);
            Array.Copy(strings.ToArray(), 0, result, m_Head.Length + records.Length, strings.Length);
            // The body CRC runs from byte 36 up to the trailing CRC, which is length minus 40
            // bytes.
            DbFile.WriteInt(result, result.Length - 4, (int)FifaUtil.ComputeCrc(result, 36, result.Length - 40));
            return result;
        }
    }
    #endregion
}
