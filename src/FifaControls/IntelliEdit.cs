using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FifaLibrary;

namespace FifaControls {
    #region IntelliEdit
    /// <summary>
    /// One entry of an Intelli-Edit schema: the meaning of the values of one column. A CrossTable
    /// entry lists the texts of a table of the FIFA database and answers their keys. A domain
    /// entry lists its items and answers the item (string column) or RangeLow + index (integer
    /// column). A domain with no items edits the column with the date picker.
    /// </summary>
    public class IntelliEdit {
        private string m_Table;
        private string m_Column;
        private string m_RefTable;
        private string m_RefKey;
        private string m_RefText;
        private string[] m_Items;
        private List<object> m_Keys = new List<object>();
        private List<string> m_Texts = new List<string>();

        public IntelliEdit(string table, string column, string refTable, string refKey, string refText) {
            m_Table = table;
            m_Column = column;
            m_RefTable = refTable;
            m_RefKey = refKey;
            m_RefText = refText;
        }

        public IntelliEdit(string table, string column, string[] items) {
            m_Table = table;
            m_Column = column;
            m_Items = items;
        }

        private bool IsCrossTable {
            get { return m_RefTable != null; }
        }

        private bool IsDate {
            get { return !IsCrossTable && (m_Items == null || m_Items.Length == 0); }
        }

        public bool IsUsed(string tableName) {
            return m_Table == tableName;
        }

        public bool AreYou(string tableName, string columnName) {
            return m_Table == tableName && m_Column == columnName;
        }

        /// <summary>
        /// Reads the keys and texts of a CrossTable entry from dataSet.
        /// </summary>
        public void Apply(DataSet dataSet) {
            if (!IsCrossTable) return;
            m_Keys.Clear();
            m_Texts.Clear();
            foreach (DataRow row in dataSet.Tables[m_RefTable].Rows) {
                m_Keys.Add(row[m_RefKey]);
                m_Texts.Add(row[m_RefText].ToString());
            }
        }

        /// <summary>
        /// Fills the combo with the entry's texts and shows it, or shows the date picker.
        /// </summary>
        public void InitShow(ComboBox combo, DateTimePicker date) {
            combo.Items.Clear();
            if (!IsDate) combo.Items.AddRange(IsCrossTable ? m_Texts.ToArray() : m_Items);
            combo.Visible = !IsDate;
            date.Visible = IsDate;
        }

        /// <summary>
        /// Selects the meaning of the cell text: the text with that key, or that item. In the
        /// date picker, a day number with bits 20-27 set is shifted right ten bits first.
        /// </summary>
        public void Show(ComboBox combo, DateTimePicker date, string text) {
            if (IsDate) {
                int days = int.Parse(text);
                if ((days & 0x0FF00000) != 0) days >>= 10;
                date.Value = FifaUtil.ConvertToDate(days);
            }
            else {
                combo.SelectedIndex = IsCrossTable ? m_Keys.FindIndex(k => k.ToString() == text) : Array.IndexOf(m_Items, text);
            }
        }

        /// <summary>
        /// As Show, but a domain item on an integer column stands for the value rangeLow + index.
        /// </summary>
        public void Show(ComboBox combo, DateTimePicker date, string text, int rangeLow) {
            if (IsCrossTable || IsDate) {
                Show(combo, date, text);
                return;
            }
            int index = int.Parse(text) - rangeLow;
            combo.SelectedIndex = index < m_Items.Length ? Math.Max(index, -1) : -1;
        }

        public object GetRelatedKey(int index) {
            return IsCrossTable ? m_Keys[index] : m_Items[index];
        }

        public object GetRelatedKey(int index, int rangeLow) {
            return IsCrossTable ? m_Keys[index] : rangeLow + index;
        }
    }
    #endregion
}
