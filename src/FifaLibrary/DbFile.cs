using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace FifaLibrary {
    #region DbFile
    /// <summary>
    /// A database: a .db file of the install, or one of the databases inside a career save. Its
    /// names and ranges come from an XML descriptor.
    /// </summary>
    public class DbFile {
        private static readonly byte[] c_Signature = { 0x44, 0x42, 0x00, 0x08, 0x00, 0x00, 0x00, 0x00 };

        private int m_Length;
        private Table[] m_Table;

        /// <summary>
        /// The tables in index order, so Table[t] matches table t of ConvertToDataSet.
        /// </summary>
        public Table[] Table {
            get { return m_Table; }
        }

        /// <summary>
        /// Length in bytes of the database as read.
        /// </summary>
        public int Length {
            get { return m_Length; }
        }

        public DbFile(string fileName, string xmlFileName, ToolStripProgressBar progressBar)
            : this(File.ReadAllBytes(fileName), 0, LoadXml(xmlFileName), progressBar) {
        }

        /// <summary>
        /// Reads the database that starts at offset. The progress bar counts its tables.
        /// </summary>
        public DbFile(byte[] data, int offset, XmlDocument xml, ToolStripProgressBar progressBar) {
            m_Length = BitConverter.ToInt32(data, offset + 8);
            m_Table = new Table[BitConverter.ToInt32(data, offset + 16)];
            // Table offsets count from the first byte after the index CRC.
            int tablesStart = offset + 24 + 8 * m_Table.Length + 4;

            progressBar.Maximum = m_Table.Length;
            for (int t = 0; t < m_Table.Length; t++) {
                progressBar.Value = t;
                string shortName = ReadShortName(data, offset + 24 + 8 * t);
                int tableOffset = BitConverter.ToInt32(data, offset + 24 + 8 * t + 4);
                m_Table[t] = new Table(data, tablesStart + tableOffset, shortName, xml);
            }
        }

        public static XmlDocument LoadXml(string xmlFileName) {
            XmlDocument xml = new XmlDocument();
            xml.Load(xmlFileName);
            return xml;
        }

        /// <summary>
        /// Where the next database signature starts in data, searching from start, or -1.
        /// </summary>
        public static int FindSignature(byte[] data, int start) {
            for (int p = start; p <= data.Length - c_Signature.Length; p++) {
                int i = 0;
                while (i < c_Signature.Length && data[p + i] == c_Signature[i]) i++;
                if (i == c_Signature.Length) return p;
            }
            return -1;
        }

        public static string ReadShortName(byte[] data, int offset) {
            return Encoding.ASCII.GetString(data, offset, 4);
        }

        public static string ReadAttribute(XmlNode node, string name, string defaultValue) {
            XmlAttribute attribute = node == null ? null : node.Attributes[name];
            return attribute == null ? defaultValue : attribute.Value;
        }

        public static void WriteInt(byte[] data, int offset, int value) {
            Array.Copy(BitConverter.GetBytes(value), 0, data, offset, 4);
        }

        /// <summary>
        /// One DataTable per table, in index order, named with the table's long name.
        /// </summary>
        public DataSet ConvertToDataSet() {
            DataSet dataSet = new DataSet();
            foreach (Table t in m_Table) {
                dataSet.Tables.Add(t.ConvertToDataTable());
            }
            return dataSet;
        }

        public void ConvertFromDataSet(DataSet dataSet) {
            for (int t = 0; t < m_Table.Length; t++) {
                m_Table[t].ConvertFromDataTable(dataSet.Tables[t]);
            }
        }

        /// <summary>
        /// Encodes the database: its header, the table index and the tables, with the length,
        /// the offsets and every CRC recomputed.
        /// </summary>
        public byte[] ToBytes() {
            int n = m_Table.Length;
            byte[][] tables = new byte[n][];
            // Table offsets count from the first byte after the index CRC.
            int tablesStart = 24 + 8 * n + 4;
            int length = tablesStart;
            for (int t = 0; t < n; t++) {
                tables[t] = m_Table[t].ToBytes();
                length += tables[t].Length;
            }

            byte[] result = new byte[length];
            Array.Copy(c_Signature, result, c_Signature.Length);
            WriteInt(result, 8, length);
            WriteInt(result, 16, n);
            WriteInt(result, 20, (int)FifaUtil.ComputeCrc(result, 0, 20));

            int position = tablesStart;
            for (int t = 0; t < n; t++) {
                Encoding.ASCII.GetBytes(m_Table[t].TableDescriptor.ShortName, 0, 4, result, 24 + 8 * t);
                WriteInt(result, 24 + 8 * t + 4, position - tablesStart);
                Array.Copy(tables[t], 0, result, position, tables[t].Length);
                position += tables[t].Length;
            }
            WriteInt(result, 24 + 8 * n, (int)FifaUtil.ComputeCrc(result, 24, 8 * n));
            return result;
        }
    }
    #endregion
}
