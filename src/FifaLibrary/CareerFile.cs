using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace FifaLibrary {
    #region CareerFile
    /// <summary>
    /// A career save: a header of its own followed by one or more databases. The bytes outside
    /// the databases are kept as read.
    /// </summary>
    public class CareerFile {
        private string m_FileName;
        private byte[] m_Data;
        private List<int> m_Starts = new List<int>();
        private List<DbFile> m_Databases = new List<DbFile>();

        public string FileName {
            get { return m_FileName; }
        }

        public int NDatabases {
            get { return m_Databases.Count; }
        }

        public DbFile[] Databases {
            get { return m_Databases.ToArray(); }
        }

        /// <summary>
        /// Each database is found by its signature, searched from the start of the file and then
        /// from the end of the previous database.
        /// </summary>
        public CareerFile(string fileName, string xmlFileName, ToolStripProgressBar progressBar) {
            m_FileName = fileName;
            m_Data = File.ReadAllBytes(fileName);
            XmlDocument xml = DbFile.LoadXml(xmlFileName);

            int start = DbFile.FindSignature(m_Data, 0);
            while (start >= 0) {
                DbFile database = new DbFile(m_Data, start, xml, progressBar);
                m_Starts.Add(start);
                m_Databases.Add(database);
                start = DbFile.FindSignature(m_Data, start + database.Length);
            }
        }

        /// <summary>
        /// One DataSet per database.
        /// </summary>
        public DataSet[] ConvertToDataSet() {
            DataSet[] dataSets = new DataSet[m_Databases.Count];
            for (int i = 0; i < dataSets.Length; i++) {
                dataSets[i] = m_Databases[i].ConvertToDataSet();
            }
            return dataSets;
        }

        public void ConvertFromDataSet(DataSet[] dataSets) {
            for (int i = 0; i < m_Databases.Count; i++) {
                m_Databases[i].ConvertFromDataSet(dataSets[i]);
            }
        }

        /// <summary>
        /// Writes the bytes before the first database, each database re-encoded with the bytes
        /// between it and the next, and the bytes after the last, all as they were read.
        /// </summary>
        public void SaveEa(string fileName) {
            using (FileStream stream = new FileStream(fileName, FileMode.Create)) {
                int previousEnd = 0;
                for (int i = 0; i < m_Databases.Count; i++) {
                    stream.Write(m_Data, previousEnd, m_Starts[i] - previousEnd);
                    byte[] database = m_Databases[i].ToBytes();
                    stream.Write(database, 0, database.Length);
                    previousEnd = m_Starts[i] + m_Databases[i].Length;
                }
                stream.Write(m_Data, previousEnd, m_Data.Length - previousEnd);
            }
        }
    }
    #endregion
}
