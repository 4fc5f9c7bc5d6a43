using System;
using System.Xml;

namespace FifaLibrary {
    #region TableDescriptor
    /// <summary>
    /// The names, record size and fields of a table.
    /// </summary>
    public class TableDescriptor {
        public string ShortName;
        public string Name;
        public int RecordSize;
        public FieldDescriptor[] FieldDescriptors;

        /// <summary>
        /// Reads the table header at offset and the field descriptors that follow it. A table that
        /// the XML does not list keeps its short name as its name.
        /// </summary>
        public TableDescriptor(byte[] data, int offset, string shortName, XmlDocument xml) {
            ShortName = shortName;
            XmlNode tableXml = xml.SelectSingleNode("/database/table[@shortname='" + shortName + "']");
            Name = DbFile.ReadAttribute(tableXml, "name", shortName);
            RecordSize = BitConverter.ToInt32(data, offset + 4);

            FieldDescriptors = new FieldDescriptor[data[offset + 24]];
            for (int f = 0; f < FieldDescriptors.Length; f++) {
                FieldDescriptors[f] = new FieldDescriptor(data, offset + 36 + 16 * f, tableXml);
            }
        }
    }
    #endregion
}
