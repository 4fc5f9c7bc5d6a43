using System;
using System.Xml;

namespace FifaLibrary {
    #region FieldDescriptor
    /// <summary>
    /// One field of a table: its type, where its bits lie in a record, and its names and range
    /// from the XML descriptor.
    /// </summary>
    public class FieldDescriptor {
        /// <summary>
        /// The type codes stored in the field descriptors of a table.
        /// </summary>
        public enum EFieldTypes {
            EString1 = 0,
            EInteger = 3,
            EFloat = 4,
            EDateTime = 5,
            EString2 = 13,
            ELongString = 14
        }

        public EFieldTypes FieldType;
        public int BitOffset;
        public string ShortName;
        public string Name;
        public int Depth;
        public int RangeLow;
        public int RangeHigh;

        /// <summary>
        /// Reads the 16-byte descriptor at offset: type, bit offset, short name and depth. A field
        /// that the XML does not list keeps its short name, RangeLow 0 and RangeHigh 2^depth - 1.
        /// </summary>
        public FieldDescriptor(byte[] data, int offset, XmlNode tableXml) {
            FieldType = (EFieldTypes)BitConverter.ToInt32(data, offset);
            BitOffset = BitConverter.ToInt32(data, offset + 4);
            ShortName = DbFile.ReadShortName(data, offset + 8);
            Depth = BitConverter.ToInt32(data, offset + 12);

            XmlNode fieldXml = tableXml == null ? null : tableXml.SelectSingleNode("fields/field[@shortname='" + ShortName + "']");
            Name = DbFile.ReadAttribute(fieldXml, "name", ShortName);
            RangeLow = int.Parse(DbFile.ReadAttribute(fieldXml, "rangelow", "0"));
            RangeHigh = int.Parse(DbFile.ReadAttribute(fieldXml, "rangehigh", ((int)((1L << Depth) - 1)).ToString()));
        }

        /// <summary>
        /// The DataTable column type: string, int or float.
        /// </summary>
        public Type ColumnType {
            get {
                switch (FieldType) {
                    case EFieldTypes.EInteger:
                    case EFieldTypes.EDateTime:
                        return typeof(int);
                    case EFieldTypes.EFloat:
                        return typeof(float);
                    default:
                        return typeof(string);
                }
            }
        }
    }
    #endregion
}
