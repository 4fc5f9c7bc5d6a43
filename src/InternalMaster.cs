/*
 * Windows Forms editor that opens a saved file with an XML descriptor, turns it into one DataSet
 * per database, and lets the user browse, edit, search, copy and export its tables in a grid.
 * menuOpen_Click runs BrowseXml, BrowseEA and LoadEA in that order. Picking a list item or a tab
 * goes through ShowGridView, which binds the table and refreshes the column combo, type box and
 * min/max range. Grid edits land in the DataTables, where mDataSetEa_ColumnChanging clamps
 * integers to the shown range; SaveEa copies the old file to a .bak and writes the edits back
 * through CareerFile. The database named by the install's registry entries is loaded by LoadDb
 * only when an Intelli-Edit schema needs it, and two flags, m_ChangeColumnSema and
 * m_ChangeValueSema, stop the grid, the column combo and the Intelli-Edit controls from re-running
 * each other's change handlers.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.IO;

using FifaLibrary;
using FifaControls;

namespace InternalMaster {
    #region InternalMaster
    /// <summary>
    /// The main form. It holds the open file, its DataSets, the shown table, the copy buffer and
    /// the Intelli-Edit state as instance fields, so every handler below reads and writes the same
    /// shared state.
    /// </summary>
    public class InternalMaster : Form {
        #region Variables
        /// <summary>
        /// Install folder of the latest version found in the registry; BrowseXml starts its dialog
        /// in its Game\data\db subfolder.
        /// </summary>
        public string m_InstallDir;
        /// <summary>
        /// Folder the program started in; IntelliEdit.xsd, the help page and the Intelli-Edit open
        /// dialog are all looked up relative to it.
        /// </summary>
        public string m_LaunchDir;
        /// <summary>
        /// Path of the install's main database file, read from the registry in the constructor and
        /// opened by LoadDb.
        /// </summary>
        private string m_FifaDbFileName;
        private string m_FifaDbXmlFileName;
        /// <summary>
        /// Built by LoadDb; only its DataSet conversion, kept in m_DataSet, is used by the rest of
        /// the form.
        /// </summary>
        private DbFile m_FifaDbFile;
        private string m_LangDbFileName;
        private string m_LangDbXmlFileName;
        /// <summary>
        /// Opened by LoadDb next to the main database but never converted to a DataSet here.
        /// </summary>
        private DbFile m_LangDbFile;
        /// <summary>
        /// UTF-16 encoding shared by ExportTable and ImportTable, so an exported file can be read
        /// back with the same encoding.
        /// </summary>
        private Encoding m_Encoder = new UnicodeEncoding();

        /// <summary>
        /// Save file picked in BrowseEA and opened by LoadEA.
        /// </summary>
        private string m_InternalFileName;
        /// <summary>
        /// Descriptor XML picked in BrowseXml; LoadEA hands it to CareerFile to read the save file.
        /// </summary>
        private string m_XmlFileName;
        /// <summary>
        /// The open save file; it produces m_DataSetEa on load, takes it back on save and supplies
        /// the table and field descriptors used by UpdateColumnInfoEa.
        /// </summary>
        private CareerFile m_InternalFile;
        /// <summary>
        /// DataSet of the install's database, null until LoadDb runs; Intelli-Edit entries apply
        /// themselves to it and Import All looks tables up in it.
        /// </summary>
        private DataSet m_DataSet;
        /// <summary>
        /// One DataSet per database of the save file, in the order CareerFile returns them; index i
        /// pairs with tab i and with listBox(i+1).
        /// </summary>
        private DataSet[] m_DataSetEa;
        /// <summary>
        /// DataSet of the selected tab; Export All writes every table of this set.
        /// </summary>
        private DataSet m_CurrentDataSetEa;
        /// <summary>
        /// Table bound to the grid, or null when nothing is shown; most record, find and export
        /// handlers return early when it is null.
        /// </summary>
        private DataTable m_CurrentTableEa;

        /// <summary>
        /// Cleared while comboSearchEa_SelectedIndexChanged or dataGridViewEa_CurrentCellChanged
        /// update each other, so neither handler's change bounces back into the other.
        /// </summary>
        private bool m_ChangeColumnSema = true;
        /// <summary>
        /// Cleared while code pushes a value into the Intelli-Edit combo or date picker, or writes
        /// one into the current cell, so the control's own change handler does not write it back.
        /// </summary>
        private bool m_ChangeValueSema = true;

        /// <summary>
        /// Index of the database whose tab is selected; comboSearchEa_SelectedIndexChanged uses it
        /// to choose the list box and UpdateColumnInfoEa to choose the table descriptor.
        /// </summary>
        private int m_DatabaseIndex;
        /// <summary>
        /// Name of the table the copy buffer came from; CanPaste allows a paste only into a table
        /// with this same name.
        /// </summary>
        private string m_CopiedTableName;
        /// <summary>
        /// Detached rows made by NewRow of the source table in menuCopy_Click; they are never added
        /// to any table, and PasteRecords copies their values into new rows.
        /// </summary>
        private DataRow[] m_CopiedRecords;

        /// <summary>
        /// Loaded from an Intelli-Edit XML: the CrossTable entries first, then the UseDomain
        /// entries. Null until a schema is loaded, which turns the Intelli-Edit controls off.
        /// </summary>
        private IntelliEdit[] m_IntelliEdit;
        private DataSet m_IntelliEditSet;
        /// <summary>
        /// Entry matching the current table and column, kept between cell moves so
        /// NavigateIntelliEditEa only searches the array again when the column changes.
        /// </summary>
        private IntelliEdit m_CurrentIntelliEditEa;
        /// <summary>
        /// True when the selected column's field type is integer; set by UpdateColumnInfoEa and
        /// read by the range clamp and by the Intelli-Edit handlers that pass the column minimum as
        /// an offset.
        /// </summary>
        private bool m_IsIntegerColumnEa;
        /// <summary>
        /// Set by LoadDb so PrepareIntelliEditEa loads the database at most once.
        /// </summary>
        private bool m_IsDbFileOpen;
        /// <summary>
        /// True between LoadEA and CloseEa; save, exit and tab changes check it.
        /// </summary>
        private bool m_IsEaFileOpen;

        /// <summary>
        /// Shows the numbered messages; menuEnableAllMessages_Click turns all of them back on.
        /// </summary>
        private UserMessage m_UserMessage = new UserMessage();

        /// <summary>
        /// Built once in the constructor and reused by menuAbout_Click.
        /// </summary>
        private AboutForm m_AboutForm;
        #endregion

        #region Constructor
        /// <summary>
        /// Reads the latest install from the registry and stores the database and descriptor paths;
        /// no file is opened until the user picks one.
        /// </summary>
        public InternalMaster(string fileName) {
            InitializeComponent();
            // Mono sizes a tool strip text box by its preferred width, which is 0 there, so the
            // search box keeps the designer's width as its minimum.
            textSearch.TextBox.MinimumSize = new System.Drawing.Size(200, 0);

            // Read once at start, so later changes to the working folder do not move where
            // IntelliEdit.xsd and the help page are looked for.
            m_LaunchDir = Environment.CurrentDirectory;

            // The About box needs nothing from the install.
            m_AboutForm = new AboutForm();

            //  Determine the latest installed version of FIFA.
            //  Here we make use of the registry information to determine
            //  what versions of FIFA have been installed.
            //  We picked the latest install since we support multiple version.
            string latestFifaInstalled = RegistryInfo.GetLatestFifaInstalled();
            // Without an install, the constructor stops here. The tool strip, disabled by the
            // designer, stays disabled.
            if (latestFifaInstalled == null) {
                // The message number is passed as is to UserMessage.
                m_UserMessage.ShowMessage(10004);
                return;
            }

            // These paths are only stored here; LoadDb opens them later, when an Intelli-Edit
            // schema is applied.
            m_InstallDir = RegistryInfo.GetInstallDir(latestFifaInstalled);
            m_FifaDbFileName = RegistryInfo.GetDbFilename(latestFifaInstalled);
            m_FifaDbXmlFileName = RegistryInfo.GetDbXmlFilename(latestFifaInstalled);

            m_LangDbFileName = RegistryInfo.GetLanguageDbFilename(latestFifaInstalled);
            m_LangDbXmlFileName = RegistryInfo.GetEnglishXmlFilename(latestFifaInstalled);

            // With no file open, this leaves only Open usable; EnablePanels also turns the
            // designer-disabled tool strip on.
            EnableMenus(false);
            EnablePanels(false);
        }
        #endregion

        #region Screen
        /// <summary>
        /// Switches the menus that need an open file; Open is set the other way, so at any time
        /// either Open or the file menus are usable.
        /// </summary>
        private void EnableMenus(bool enable) {
            menuClose.Enabled = enable;
            menuRecover.Enabled = enable;

            menuTable.Enabled = enable;
            menuRecord.Enabled = enable;
            menuTools.Enabled = enable;
            menuColumn.Enabled = enable;

            //  when file is open, we keep "open" disabled
            menuOpen.Enabled = !enable;
        }

        private void EnablePanels(bool enable) {
            // Always true, whatever the argument: the strip itself stays usable and the per-button
            // flags below decide what can be clicked.
            toolStrip.Enabled = true;
            panelTop.Enabled = enable;

            //  when file is open, we keep "open" disabled
            buttonOpen.Enabled = !enable;
            // Save and the two Import buttons are not touched here, so they keep the enabled state
            // the designer gave them.
            buttonClose.Enabled = enable;
            buttonRecover.Enabled = enable;

            buttonCopyRecord.Enabled = enable;
            buttonPasteRecord.Enabled = enable;
            buttonRecordcCount.Enabled = enable;

            buttonExportSingle.Enabled = enable;
            buttonExportMulti.Enabled = enable;

            buttonFind.Enabled = enable;
            buttonFindExactly.Enabled = enable;
        }
        #endregion

        #region DataSet
        /// <summary>
        /// Hooked in LoadEA to every table of every database. The limits are read from the min/max
        /// boxes, which hold the range of the column last picked in comboSearchEa, and apply to that
        /// column of the shown table only. ProposedValue must convert to int, and a value out of
        /// range is replaced by the bound as a string.
        /// </summary>
        private void mDataSetEa_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
            // The three tests keep the clamp on just the shown table and the column picked in
            // comboSearchEa; edits to other tables or columns pass through unchanged.
            if (m_IsIntegerColumnEa && e.Column.Table == m_CurrentTableEa && e.Column.Ordinal == comboSearchEa.SelectedIndex) {
                int valueMin = (int)numericMinEa.Value;
                int valueMax = (int)numericMaxEa.Value;
                int value = Convert.ToInt32(e.ProposedValue);

                // A minimum of 0 with a maximum of -1 means no range at all, so the value is kept
                // as is.
                if ((valueMin == 0) && (valueMax == -1)) return;

                // A maximum of -1 with any other minimum clamps only the lower end. For example,
                // minimum 10 and maximum -1: a proposed 3 becomes "10" and a proposed 500 is kept.
                if (valueMax == -1) {
                    if (value < valueMin) e.ProposedValue = valueMin.ToString();
                }
                else {
                    // Both ends apply. For example, minimum 0 and maximum 99: a proposed -5
                    // becomes "0", a proposed 120 becomes "99", and 50 is kept.
                    if (value < valueMin) e.ProposedValue = valueMin.ToString();
                    if (value > valueMax) e.ProposedValue = valueMax.ToString();
                }
            }
        }
        #endregion

        #region Menu File
        /// <summary>
        /// Does nothing without an open file, since SaveEa needs m_InternalFile and m_DataSetEa.
        /// </summary>
        private void menuSave_Click(object sender, EventArgs e) {
            if (!m_IsEaFileOpen) return;
            SaveEa();
        }

        /// <summary>
        /// Writes all edited databases back to the open save file under its own name, after making
        /// a backup.
        /// </summary>
        private void SaveEa() {
            statusLabel.Text = "Saving ...";
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();

            // Pushes the DataTables back into the CareerFile before writing, so grid edits reach
            // the file.
            m_InternalFile.ConvertFromDataSet(m_DataSetEa);

            // The copy is taken before SaveEa writes, so the .bak holds the file as it was before
            // this save; an older .bak is overwritten.
            File.Copy(m_InternalFile.FileName, m_InternalFile.FileName + ".bak", true);
            m_InternalFile.SaveEa(m_InternalFile.FileName);

            this.Cursor = Cursors.Default;
            progressBar.Value = 0;
            statusLabel.Text = "Ready";
        }

        /// <summary>
        /// With a file open, the program exits only if AskAndSave returns true; a cancelled prompt
        /// keeps it running.
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e) {
            if (m_IsEaFileOpen) {
                if (AskAndSave()) Application.Exit();
            }
            else {
                Application.Exit();
            }
        }

        /// <summary>
        /// Asks whether to save. Yes saves and returns true; No or OK returns true without saving;
        /// any other answer returns false so the caller stops.
        /// </summary>
        private bool AskAndSave() {
            DialogResult result = m_UserMessage.ShowMessage(1);
            if (result == DialogResult.Yes) {
                SaveEa();
                return true;
            }
            else {
                if ((result == DialogResult.No) || (result == DialogResult.OK)) return true;
                return false;
            }
        }

        /// <summary>
        /// Closes only when AskAndSave allows it; a cancelled prompt leaves the file open and
        /// untouched.
        /// </summary>
        private void menuClose_Click(object sender, EventArgs e) {
            if (AskAndSave()) {
                CloseEa();
            }
        }

        /// <summary>
        /// Puts the form back in its no-file state. Clearing the list boxes can raise their
        /// SelectedIndexChanged, and ShowGridView returns early on index -1.
        /// </summary>
        private void CloseEa() {
            m_IsEaFileOpen = false;

            EnableMenus(false);
            EnablePanels(false);

            this.Text = "Internal Master 12";

            listBox1.Items.Clear();
            listBox2.Items.Clear();
            listBox3.Items.Clear();
            listBox4.Items.Clear();

            // Unbinding before clearing m_CurrentTableEa keeps grid events from reaching a table
            // that is no longer current.
            dataGridViewEa.DataSource = null;
            m_CurrentTableEa = null;

            comboIntelliEa.Text = string.Empty;
            comboSearchEa.Text = string.Empty;
            textSearch.Text = string.Empty;
        }

        /// <summary>
        /// Fills comboSearchEa with the shown table's column names, so an item's index equals the
        /// column's ordinal.
        /// </summary>
        private void UpdateComboSearchEa() {
            comboSearchEa.Items.Clear();

            // Needs m_CurrentTableEa set and holding at least one column, since index 0 is
            // selected below.
            int n = m_CurrentTableEa.Columns.Count;
            for (int c = 0; c < n; c++) {
                comboSearchEa.Items.Add(m_CurrentTableEa.Columns[c].ToString());
            }

            // Clearing the items left the index at -1, so this assignment raises
            // comboSearchEa_SelectedIndexChanged, which loads the type and range of the first
            // column.
            comboSearchEa.SelectedIndex = 0;
        }
        #endregion

        #region Intelli-Edit
        /// <summary>
        /// Applies every Intelli-Edit entry that names the shown table to the database DataSet; it
        /// does nothing before a schema is loaded or while no table is shown.
        /// </summary>
        private void PrepareIntelliEditEa() {
            if (m_IntelliEdit == null) return;
            if (m_CurrentTableEa == null) return;
            // The entries work on m_DataSet, so the database is loaded here on first need rather
            // than at startup.
            if (!m_IsDbFileOpen) LoadDb();

            for (int u = 0; u < m_IntelliEdit.Length; u++) {
                if (m_IntelliEdit[u].IsUsed(m_CurrentTableEa.TableName)) {
                    m_IntelliEdit[u].Apply(m_DataSet);
                }
            }
        }

        /// <summary>
        /// Shows or hides the Intelli-Edit combo and date picker for the current cell and loads the
        /// cell's value into them.
        /// </summary>
        private void NavigateIntelliEditEa() {
            // Without a loaded schema both controls are hidden and their text cleared.
            if (m_IntelliEdit == null) {
                comboIntelliEa.Visible = false;
                dateIntelliEa.Visible = false;
                comboIntelliEa.Text = "";
                return;
            }

            // The grid can have no current cell, for example right after a rebind; nothing is
            // updated then.
            if (dataGridViewEa.CurrentCell == null) return;
            int column = dataGridViewEa.CurrentCell.ColumnIndex;
            int row = dataGridViewEa.CurrentCell.RowIndex;

            string tableName = m_CurrentTableEa.TableName;
            string columnName = m_CurrentTableEa.Columns[column].ColumnName;

            // The cached entry is dropped once the cell moves to another table or column, which
            // forces the search below.
            if (m_CurrentIntelliEditEa != null) {
                if (!m_CurrentIntelliEditEa.AreYou(tableName, columnName)) {
                    m_CurrentIntelliEditEa = null;
                }
            }

            // First match wins: the loop stops at the first entry whose table and column agree,
            // and InitShow prepares the controls only when a new entry is picked.
            if (m_CurrentIntelliEditEa == null) {
                for (int u = 0; u < m_IntelliEdit.Length; u++) {
                    if (m_IntelliEdit[u].AreYou(tableName, columnName)) {
                        m_CurrentIntelliEditEa = m_IntelliEdit[u];
                        m_CurrentIntelliEditEa.InitShow(comboIntelliEa, dateIntelliEa);
                        break;
                    }
                }
            }
            if (m_CurrentIntelliEditEa != null) {
                // The flag stays false while Show fills the combo or date picker, so their change
                // handlers do not write the shown value back into the cell.
                if (m_ChangeValueSema) {
                    m_ChangeValueSema = false;

                    // A row index at or past the table's row count has no data row behind it, so
                    // the combo is just emptied.
                    if (row < m_CurrentTableEa.Rows.Count) {
                        string text = dataGridViewEa.CurrentCell.Value.ToString();
                        // For integer columns the column minimum from numericMinEa is passed along
                        // with the cell text.
                        if (m_IsIntegerColumnEa) {
                            m_CurrentIntelliEditEa.Show(comboIntelliEa, dateIntelliEa, text, (int)numericMinEa.Value);
                        }
                        else {
                            m_CurrentIntelliEditEa.Show(comboIntelliEa, dateIntelliEa, text);
                        }
                    }
                    else {
                        comboIntelliEa.Text = "";
                    }

                    m_ChangeValueSema = true;
                }
            }
            else {
                comboIntelliEa.Visible = false;
                dateIntelliEa.Visible = false;
                comboIntelliEa.Text = "";
            }
        }

        /// <summary>
        /// Runs when the user or UpdateComboSearchEa picks a column; it refreshes the type and
        /// range boxes and moves the grid's current cell to that column.
        /// </summary>
        private void comboSearchEa_SelectedIndexChanged(object sender, EventArgs e) {
            int columnIndex = comboSearchEa.SelectedIndex;
            int tableIndex = 0;
            // The table index comes from the list box of the selected database, and falls back to
            // 0 when that list box has no selection.
            switch (m_DatabaseIndex) {
                case 0: tableIndex = listBox1.SelectedIndex; break;
                case 1: tableIndex = listBox2.SelectedIndex; break;
                case 2: tableIndex = listBox3.SelectedIndex; break;
                case 3: tableIndex = listBox4.SelectedIndex; break;
            }
            if (tableIndex < 0) tableIndex = 0;

            UpdateColumnInfoEa(tableIndex, columnIndex);

            // Moving the current cell raises dataGridViewEa_CurrentCellChanged; the cleared flag
            // stops that handler from setting comboSearchEa back.
            if (m_ChangeColumnSema) {
                m_ChangeColumnSema = false;

                if (dataGridViewEa.CurrentCell != null) {
                    // Keeps the row and only changes the column.
                    dataGridViewEa.CurrentCell = dataGridViewEa[columnIndex, dataGridViewEa.CurrentCell.RowIndex];
                }

                m_ChangeColumnSema = true;
            }
        }

        /// <summary>
        /// Fills the type box and, for integer columns, the min/max boxes from the field
        /// descriptor. The combo index is used as a descriptor index, so DataTable columns must be
        /// in descriptor order.
        /// </summary>
        private void UpdateColumnInfoEa(int tableIndex, int columnIndex) {
            TableDescriptor t = m_InternalFile.Databases[m_DatabaseIndex].Table[tableIndex].TableDescriptor;
            // An index past the descriptors, such as -1 is not but a stale larger one is, falls
            // back to the first field.
            if (columnIndex >= t.FieldDescriptors.Length) {
                // to prevent out of bounds exception
                columnIndex = 0;
            }
            FieldDescriptor f = t.FieldDescriptors[columnIndex];

            switch (f.FieldType) {
                case FieldDescriptor.EFieldTypes.EString1:
                    textTypeEa.Text = "String";
                    m_IsIntegerColumnEa = false;
                    break;

                case FieldDescriptor.EFieldTypes.EInteger:
                    textTypeEa.Text = "Integer";
                    m_IsIntegerColumnEa = true;

                    // For an integer field, numericMinEa is fixed at the low bound, while
                    // numericMaxEa may move between a centre value and the top of a power-of-two
                    // span.
                    int valueMin = f.RangeLow;
                    int valueMax = f.RangeHigh;
                    int intervalMax = valueMax;
                    int intervalCenter = valueMax;

                    // An empty or reversed range, such as low 0 and high -1, skips the widening,
                    // so both the centre and the top stay equal to the high bound.
                    if (valueMax > valueMin) {
                        // The uint cast keeps the difference positive when the bounds are far
                        // apart.
                        uint range = (uint)(valueMax - valueMin);

                        int bitsUsed = FifaUtil.ComputeBitUsed(range);

                        // If the bit count does not cover the range exactly, the span grows to the
                        // next power of two. For example, low 0 and high 99 with ComputeBitUsed
                        // giving 7: 99 < 128, so the top becomes 127 and the centre 64.
                        if (range < (uint)Math.Pow(2, bitsUsed)) {
                            range = (uint)Math.Pow(2, bitsUsed);
                            // The long arithmetic keeps low + span from overflowing int before the
                            // cast back.
                            intervalMax = (int)(valueMin + (long)range - 1);
                            intervalCenter = (int)(valueMin + (long)(range / 2));
                        }
                    }

                    // numericMinEa gets a one-value range, so it always shows the low bound.
                    numericMinEa.Minimum = valueMin; numericMinEa.Maximum = valueMin; numericMinEa.Value = valueMin;
                    // In the example above, numericMaxEa may range over 64..127 and starts at 99,
                    // the field's own high bound.
                    numericMaxEa.Minimum = intervalCenter; numericMaxEa.Maximum = intervalMax; numericMaxEa.Value = valueMax;
                    break;

                case FieldDescriptor.EFieldTypes.EFloat:
                    textTypeEa.Text = "Decimal";
                    m_IsIntegerColumnEa = false;
                    break;

                case FieldDescriptor.EFieldTypes.EDateTime:
                    textTypeEa.Text = "String";
                    m_IsIntegerColumnEa = false;
                    break;

                case FieldDescriptor.EFieldTypes.ELongString:
                case FieldDescriptor.EFieldTypes.EString2:
                    textTypeEa.Text = "String";
                    m_IsIntegerColumnEa = false;
                    break;
            }

            // The min/max boxes are shown only for integer columns, where the clamp uses them.
            labelMinEa.Visible = m_IsIntegerColumnEa;
            labelMaxEa.Visible = m_IsIntegerColumnEa;
            numericMinEa.Visible = m_IsIntegerColumnEa;
            numericMaxEa.Visible = m_IsIntegerColumnEa;
        }

        /// <summary>
        /// Keeps comboSearchEa on the current cell's column and then refreshes the Intelli-Edit
        /// controls.
        /// </summary>
        private void dataGridViewEa_CurrentCellChanged(object sender, EventArgs e) {
            // Setting the combo's text can select the matching item and run
            // comboSearchEa_SelectedIndexChanged; the cleared flag stops that handler from moving
            // the current cell again.
            if (m_ChangeColumnSema) {
                m_ChangeColumnSema = false;

                if (dataGridViewEa.CurrentCell != null) {
                    comboSearchEa.Text = m_CurrentTableEa.Columns[dataGridViewEa.CurrentCell.ColumnIndex].ColumnName;
                }

                m_ChangeColumnSema = true;
            }
            // Runs outside the flag, so the Intelli-Edit controls follow every cell change.
            NavigateIntelliEditEa();
        }

        /// <summary>
        /// When the grid takes focus, the column combo is set to the current cell's column.
        /// </summary>
        private void dataGridViewEa_Enter(object sender, EventArgs e) {
            if (dataGridViewEa.CurrentCell != null) {
                comboSearchEa.Text = m_CurrentTableEa.Columns[dataGridViewEa.CurrentCell.ColumnIndex].ColumnName;
            }
        }

        /// <summary>
        /// Lets the user pick an Intelli-Edit XML and applies it to the shown table at once.
        /// </summary>
        private void menuLoadIntelli_Click(object sender, EventArgs e) {
            // This dialog is also used by BrowseXml and menuImportCsv, so its folder, filter and
            // title are set again on every use.
            openXmlFileDialog.InitialDirectory = m_LaunchDir;
            openXmlFileDialog.Filter = "xml files (*.xml)|*.xml";
            openXmlFileDialog.FilterIndex = 1;
            openXmlFileDialog.Title = "Open Intelli-Edit Schema";

            string fileName = null;
            if (openXmlFileDialog.ShowDialog() == DialogResult.OK) {
                fileName = openXmlFileDialog.FileName;
            }

            if (fileName != null) {
                LoadXmlIntelliEdit(fileName);
                PrepareIntelliEditEa();
            }
        }

        /// <summary>
        /// Builds m_IntelliEdit from an XML read against the IntelliEdit.xsd schema in the start
        /// folder. The CrossTable, UseDomain and DomainList tables must all exist in the loaded
        /// set.
        /// </summary>
        private void LoadXmlIntelliEdit(string fileName) {
            m_IntelliEditSet = new DataSet();
            m_IntelliEditSet.ReadXmlSchema(m_LaunchDir + "\\IntelliEdit.xsd");
            m_IntelliEditSet.ReadXml(fileName);
            int nCrossTable = m_IntelliEditSet.Tables["CrossTable"].Rows.Count;
            int nUseDomain = m_IntelliEditSet.Tables["UseDomain"].Rows.Count;
            int nDomainList = m_IntelliEditSet.Tables["DomainList"].Rows.Count;

            // The array holds the CrossTable entries first, then the UseDomain entries starting at
            // index nCrossTable.
            m_IntelliEdit = new IntelliEdit[nCrossTable + nUseDomain];

            for (int u = 0; u < nCrossTable; u++) {
                DataRow row = m_IntelliEditSet.Tables["CrossTable"].Rows[u];
                // Each CrossTable row gives its first five fields, as text, to the IntelliEdit
                // constructor.
                m_IntelliEdit[u] = new IntelliEdit(row.ItemArray[0].ToString(), row.ItemArray[1].ToString(), row.ItemArray[2].ToString(), row.ItemArray[3].ToString(), row.ItemArray[4].ToString());
            }

            for (int u = 0; u < nUseDomain; u++) {
                DataRow row = m_IntelliEditSet.Tables["UseDomain"].Rows[u];
                // The third field names a domain, which is looked up in DomainList by its first
                // field.
                string domain = row.ItemArray[2].ToString();
                string[] items = null;

                // First match wins. A matching row holds its item count in its second field and
                // its items right after it: for the row {"d", 2, "a", "b"} the list is ["a", "b"].
                // The casts need the first field typed as a string and the second as an int.
                for (int v = 0; v < nDomainList; v++) {
                    DataRow r = m_IntelliEditSet.Tables["DomainList"].Rows[v];
                    if ((string)r.ItemArray[0] == domain) {
                        int n = (int)r.ItemArray[1];
                        items = new string[n];
                        for (int w = 0; w < n; w++) {
                            items[w] = r.ItemArray[w + 2].ToString();
                        }
                        break;
                    }
                }

                // When no DomainList row matches, the entry is built with a null item list.
                m_IntelliEdit[nCrossTable + u] = new IntelliEdit(row.ItemArray[0].ToString(), row.ItemArray[1].ToString(), items);
            }
        }

        /// <summary>
        /// Turns all UserMessage messages back on.
        /// </summary>
        private void menuEnableAllMessages_Click(object sender, EventArgs e) {
            m_UserMessage.EnableMessages(true);
        }
        #endregion

        #region Combo
        /// <summary>
        /// Writes the key for the picked combo item into the current cell.
        /// </summary>
        private void comboIntelliEa_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboIntelliEa.SelectedIndex < 0) return;
            if (m_CurrentIntelliEditEa == null) return;

            // Returns while code is filling the combo, so a value shown by NavigateIntelliEditEa
            // is not written back; the flag is cleared again while this handler writes.
            if (!m_ChangeValueSema) return;
            m_ChangeValueSema = false;
            object o = null;
            // For integer columns the column minimum is passed along, as in NavigateIntelliEditEa.
            if (m_IsIntegerColumnEa) {
                o = m_CurrentIntelliEditEa.GetRelatedKey(comboIntelliEa.SelectedIndex, (int)numericMinEa.Value);
            }
            else {
                o = m_CurrentIntelliEditEa.GetRelatedKey(comboIntelliEa.SelectedIndex);
            }
            // A null key leaves the cell unchanged.
            if (o != null) {
                if (dataGridViewEa.CurrentCell != null) {
                    dataGridViewEa.CurrentCell.Value = o;
                }
            }
            m_ChangeValueSema = true;
        }
        #endregion

        #region Table
        /// <summary>
        /// Writes a table as tab-separated UTF-16 text: a header line of column names, then one
        /// line per row, each line ending in CR LF.
        /// </summary>
        private void ExportTable(DataTable t, string fileName) {
            StreamWriter w = new StreamWriter(fileName, false, m_Encoder);
            if (w == null) return;

            for (int u = 0; u < t.Columns.Count; u++) {
                string s = t.Columns[u].ToString();

                w.Write(s);

                // The last column ends the line; all others are followed by a tab.
                if (u == t.Columns.Count - 1) {
                    w.Write("\r\n");
                }
                else {
                    w.Write("\t");
                }
            }
            for (int r = 0; r < t.Rows.Count; r++) {
                for (int c = 0; c < t.Columns.Count; c++) {
                    string s = t.Rows[r].ItemArray[c].ToString();

                    // Line breaks and tabs inside a value are written as backslash sequences, so
                    // each row stays on one line and keeps its column count; ReadCsv turns them
                    // back.
                    s = s.Replace("\n", "\\n");
                    s = s.Replace("\r", "\\r");
                    s = s.Replace("\t", "\\t");

                    w.Write(s);

                    if (c == t.Columns.Count - 1) {
                        w.Write("\r\n");
                    }
                    else {
                        w.Write("\t");
                    }
                }
            }

            w.Close();
        }
        /// <summary>
        /// Replaces a table's rows with those of a file written by ExportTable and returns false,
        /// leaving the table untouched, if the file is empty or its header does not match.
        /// </summary>
        private bool ImportTable(DataTable t, string fileName) {
            StreamReader r = new StreamReader(fileName, m_Encoder);

            string s = r.ReadLine();
            if (s == null) {
                r.Close();
                return false;
            }

            // The field count is one more than the number of tabs in the header: "a\tb\tc" gives
            // 3.
            int n = 1;
            for (int i = 0; i < s.Length; i++) {
                if (s.Substring(i, 1) == "\t") n++;
            }
            // The header must hold as many names as the table has columns, in the same order and
            // spelling, or nothing is imported.
            if (n != t.Columns.Count) {
                r.Close();
                return false;
            }

            // First line specifies columns names
            string[] columnNames = ReadCsv(s, n);
            for (int i = 0; i < columnNames.Length; i++) {
                if (columnNames[i] != t.Columns[i].ColumnName) {
                    r.Close();
                    return false;
                }
            }

            // Existing rows are removed only after all header checks have passed.
            t.Clear();
            // BeginLoadData holds back notifications and constraint checks until EndLoadData,
            // while every remaining line becomes a new row.
            t.BeginLoadData();
            while (r.Peek() != -1) {
                s = r.ReadLine();
                string[] row = ReadCsv(s, n);
                DataRow dataRow = t.NewRow();
                // Each field is given as a string, so the DataTable converts it to the column's
                // type when the row is set.
                dataRow.ItemArray = row;
                t.Rows.Add(dataRow);
            }
            t.EndLoadData();

            r.Close();
            return true;
        }

        /// <summary>
        /// Splits a line into exactly nTokens fields at tabs and undoes the escapes from
        /// ExportTable. Each line needs at least nTokens - 1 tabs; any extra tabs stay in the last
        /// field.
        /// </summary>
        private string[] ReadCsv(string line, int nTokens) {
            string[] s = new string[nTokens];

            int startIndex = 0;
            int tabIndex;
            for (int tokenIndex = 0; tokenIndex < nTokens - 1; tokenIndex++) {
                // The first nTokens - 1 fields each end at the next tab. For "7\tx\ny" (with a
                // backslash-n) and 2 tokens, the first field is "7".
                tabIndex = line.IndexOf("\t", startIndex);
                int length = tabIndex - startIndex;
                string word = line.Substring(startIndex, length);
                startIndex = tabIndex + 1;

                word = word.Replace("\\n", "\n");
                word = word.Replace("\\r", "\r");
                word = word.Replace("\\t", "\t");

                s[tokenIndex] = word;
            }

            {
                // The last field is the rest of the line; in that example it becomes x, a line
                // break, then y.
                string word = line.Substring(startIndex);

                word = word.Replace("\\n", "\n");
                word = word.Replace("\\r", "\r");
                word = word.Replace("\\t", "\t");
                s[nTokens - 1] = word;
            }
            return s;
        }

        /// <summary>
        /// Exports the shown table to a file the user names, with the table name as the default
        /// file name.
        /// </summary>
        private void menuExportCsv_Click(object sender, EventArgs e) {
            DataTable t = m_CurrentTableEa;
            if (t == null) return;
            string fileName = null;
            saveFileDialog.Filter = "Text Unicode files (*.txt)|*.txt";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.Title = "Export table as a Text Unicode file";
            saveFileDialog.FileName = t.TableName;
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                fileName = saveFileDialog.FileName;

                statusLabel.Text = "Exporting " + t.TableName;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();

                ExportTable(t, fileName);

                this.Cursor = Cursors.Default;
                progressBar.Value = 0;
                statusLabel.Text = "Ready";
            }
        }

        /// <summary>
        /// Imports into the shown table a file the user picks, and reports when the header does not
        /// match.
        /// </summary>
        private void menuImportCsv_Click(object sender, EventArgs e) {
            DataTable t = m_CurrentTableEa;
            if (t == null) return;

            openXmlFileDialog.FileName = t.TableName;
            openXmlFileDialog.Filter = "Text Unicode files (*.txt)|*.txt";
            openXmlFileDialog.FilterIndex = 1;
            openXmlFileDialog.Title = "Import";
            if (openXmlFileDialog.ShowDialog() != DialogResult.OK) return;

            string fileName = openXmlFileDialog.FileName;

            statusLabel.Text = "Importing " + fileName;
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();

            if (!ImportTable(t, fileName)) {
                string s = "Cannot import " + fileName + " as " + t.TableName;
                // The message number is passed as is, with a text naming the file and the table.
                m_UserMessage.ShowMessage(5044, s);
            }

            this.Cursor = Cursors.Default;
            progressBar.Value = 0;
            statusLabel.Text = "Ready";
        }

        /// <summary>
        /// Writes every table of the selected database as TableName.txt into a chosen folder,
        /// overwriting files of the same name.
        /// </summary>
        private void menuExportAll_Click(object sender, EventArgs e) {
            folderBrowser.ShowNewFolderButton = true;
            folderBrowser.Description = "Select the folder where to export";
            DialogResult result = folderBrowser.ShowDialog(this);
            if (result != DialogResult.OK) return;

            string d = folderBrowser.SelectedPath;
            // The bar runs from 0 up to the table count, with the loop index as its value.
            progressBar.Maximum = m_CurrentDataSetEa.Tables.Count;

            for (int n = 0; n < m_CurrentDataSetEa.Tables.Count; n++) {
                progressBar.Value = n;

                statusLabel.Text = "Exporting " + m_CurrentDataSetEa.Tables[n].TableName;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();

                string fileName = d + "\\" + m_CurrentDataSetEa.Tables[n].TableName + ".txt";
                ExportTable(m_CurrentDataSetEa.Tables[n], fileName);
            }

            this.Cursor = Cursors.Default;
            progressBar.Value = 0;
            statusLabel.Text = "Ready";
        }

        /// <summary>
        /// Imports every .txt file in a folder into the table named by the file's base name,
        /// looking tables up in m_DataSet.
        /// </summary>
        private void menuImportAll_Click(object sender, EventArgs e) {
            folderBrowser.ShowNewFolderButton = true;
            folderBrowser.Description = "Select the folder from which to import";
            DialogResult result = folderBrowser.ShowDialog(this);
            if (result != DialogResult.OK) return;

            string folder = folderBrowser.SelectedPath;
            string[] fileNames = Directory.GetFiles(folder, "*.txt");

            DataTable t = null;

            progressBar.Maximum = fileNames.Length;
            for (int n = 0; n < fileNames.Length; n++) {
                progressBar.Value = n;

                string tableName = Path.GetFileNameWithoutExtension(fileNames[n]);
                // Tables[name] returns null when no table has that name; the file is then skipped
                // with a status message.
                t = m_DataSet.Tables[tableName];
                if (t != null) {
                    statusLabel.Text = "Importing " + tableName;
                    this.Cursor = Cursors.WaitCursor;
                    this.Refresh();
                    // The result is not checked, so a file whose header does not match leaves its
                    // table unchanged and the loop goes on.
                    ImportTable(t, fileNames[n]);
                }
                else {
                    statusLabel.Text = "Cannot Import " + tableName;
                }
            }

            this.Cursor = Cursors.Default;
            progressBar.Value = 0;
            statusLabel.Text = "Ready";
        }

        private void InternalMaster_FormClosing(object sender, FormClosingEventArgs e) {
        }
        #endregion

        #region Record
        /// <summary>
        /// Copies the selected grid rows into m_CopiedRecords, replacing any earlier copy.
        /// </summary>
        private void menuCopy_Click(object sender, EventArgs e) {
            DataGridView g = dataGridViewEa;
            DataTable t = m_CurrentTableEa;
            if (t == null) return;

            m_CopiedTableName = t.TableName;

            m_CopiedRecords = new DataRow[g.SelectedRows.Count];
            for (int c = 0; c < g.SelectedRows.Count; c++) {
                DataGridViewRow row = g.SelectedRows[c];
                // NewRow gives a row of the right shape that is not added to the table, so the
                // copy does not change the data.
                DataRow copiedRow = t.NewRow();
                for (int i = 0; i < row.Cells.Count; i++) {
                    // Cells are taken by column index, not display order, so the moves made by
                    // SetDisplayIndex do not change which value goes where.
                    copiedRow[i] = row.Cells[i].Value;
                }
                m_CopiedRecords[c] = copiedRow;
            }
        }

        /// <summary>
        /// Appends copies of the buffered rows to the shown table once CanPaste agrees.
        /// </summary>
        private void menuPaste_Click(object sender, EventArgs e) {
            if (!CanPaste()) return;

            PasteRecords();
        }

        /// <summary>
        /// Needs a shown table, a non-empty buffer and a buffer from a table with the same name;
        /// each failed check shows its own message.
        /// </summary>
        private bool CanPaste() {
            if (m_CurrentTableEa == null) return false;
            if (m_CopiedRecords == null || m_CopiedRecords.Length == 0) {
                m_UserMessage.ShowMessage(5046);
                return false;
            }
            if (m_CopiedTableName != m_CurrentTableEa.TableName) {
                m_UserMessage.ShowMessage(5047);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Needs at least one selected grid row, and shows a message otherwise.
        /// </summary>
        private bool CanDelete() {
            if (dataGridViewEa.SelectedRows.Count <= 0) {
                m_UserMessage.ShowMessage(5045);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each buffered row becomes a new row at the end of the table; the buffer is kept, so the
        /// same rows can be pasted again.
        /// </summary>
        private void PasteRecords() {
            for (int n = 0; n < m_CopiedRecords.Length; n++) {
                DataRow row = m_CurrentTableEa.NewRow();
                row.ItemArray = m_CopiedRecords[n].ItemArray;
                m_CurrentTableEa.Rows.Add(row);
            }
        }

        private void DeleteRecords() {
            // Removing the record behind a row from m_CurrentTableEa also removes the row from the
            // bound grid.
            foreach (DataGridViewRow row in dataGridViewEa.SelectedRows) {
                m_CurrentTableEa.Rows.Remove(((DataRowView)row.DataBoundItem).Row);
            }
        }

        /// <summary>
        /// Deletes the selected rows and then appends the buffered ones, so the count of selected
        /// rows and buffered rows must be equal.
        /// </summary>
        private void menuReplace_Click(object sender, EventArgs e) {
            if (!CanPaste()) return;
            if (!CanDelete()) return;

            if (m_CopiedRecords.Length != dataGridViewEa.SelectedRows.Count) {
                m_UserMessage.ShowMessage(10018);
                return;
            }

            // The new rows go to the end of the table, not to where the deleted rows were.
            DeleteRecords();
            PasteRecords();
        }

        private void menuDelete_Click(object sender, EventArgs e) {
            if (!CanDelete()) return;
            DeleteRecords();
        }

        /// <summary>
        /// Shows the shown table's row count in a message.
        /// </summary>
        private void menuCount_Click(object sender, EventArgs e) {
            if (m_CurrentTableEa == null) return;
            string s = "Record counter = " + m_CurrentTableEa.Rows.Count.ToString();
            m_UserMessage.ShowMessage(20000, s);
        }
        #endregion

        #region Find
        private void menuFind_Click(object sender, EventArgs e) {
            FindNext(false);
        }

        private void buttonFind_Click(object sender, EventArgs e) {
            FindNext(false);
        }

        private void buttonFindExactly_Click(object sender, EventArgs e) {
            FindNext(true);
        }

        /// <summary>
        /// Searches the chosen column for the search text, starting on the row after the current
        /// one and wrapping around, and moves to the first hit. Case is ignored; exact mode needs
        /// the whole value to match, the other mode any substring.
        /// </summary>
        private void FindNext(bool checkExactly) {
            if (textSearch.Text == "" || comboSearchEa.SelectedIndex < 0) {
                m_UserMessage.ShowMessage(1013);
                return;
            }
            if (m_CurrentTableEa == null) return;

            string s = textSearch.Text;
            string s0 = s.ToLower();
            int column = comboSearchEa.SelectedIndex;
            int numberOfRows = m_CurrentTableEa.Rows.Count;

            if (numberOfRows == 0) {
                m_UserMessage.ShowMessage(20000, "No record available in this table");
                return;
            }

            // The search starts one row down: with 5 rows and the current row 4, it wraps to 0 and
            // checks 0, 1, 2, 3 and then 4.
            int startRow = dataGridViewEa.CurrentRow.Index;
            int row = startRow + 1;
            if (row == numberOfRows) row = 0;

            bool found = false;

            while (true) {
                string s2 = dataGridViewEa[column, row].Value.ToString();
                string s3 = s2.ToLower();

                // Both sides are lower-cased, so "abc" finds "xABCy" in substring mode but not in
                // exact mode.
                if (s3 == s0 || (s3.IndexOf(s0) >= 0 && !checkExactly)) {
                    dataGridViewEa.CurrentCell = dataGridViewEa[column, row];
                    found = true;
                    break;
                }

                // The current row is tested last; the loop stops after it, having seen every row
                // once.
                if (row == startRow) break;
                row++;
                if (row == numberOfRows) row = 0;
            }

            if (!found) {
                m_UserMessage.ShowMessage(20000, "Not found");
            }
        }

        private void textSearch_KeyDown(object sender, KeyEventArgs e) {
            // Enter runs a substring find.
            if (e.KeyCode == Keys.Enter) {
                buttonFind.PerformClick();
            }
        }
        #endregion

        #region Open Browsers
        /// <summary>
        /// The descriptor XML is asked for first, then the save file; cancelling either one stops
        /// before anything is loaded.
        /// </summary>
        private void menuOpen_Click(object sender, EventArgs e) {
            if (!BrowseXml()) return;
            if (!BrowseEA()) return;
            LoadEA();
        }

        /// <summary>
        /// Asks for the save file, starting in the FIFA 12 folder under the user's documents, and
        /// stores the choice in m_InternalFileName.
        /// </summary>
        private bool BrowseEA() {
            // A new dialog replaces the designer's one on each call and is disposed after use.
            openEAFileDialog = new OpenFileDialog();
            openEAFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\FIFA 12";
            openEAFileDialog.Filter = "Internal Files|*.*";
            openEAFileDialog.FilterIndex = 1;
            openEAFileDialog.Title = "Open EA saved file";

            bool found = false;
            if (openEAFileDialog.ShowDialog() == DialogResult.OK) {
                m_InternalFileName = openEAFileDialog.FileName;
                found = true;
            }
            openEAFileDialog.Dispose();

            return found;
        }

        /// <summary>
        /// Asks for the descriptor XML, starting in the install's Game\data\db folder, and stores
        /// the choice in m_XmlFileName.
        /// </summary>
        private bool BrowseXml() {
            openXmlFileDialog.InitialDirectory = m_InstallDir + "\\Game\\data\\db\\";
            openXmlFileDialog.Filter = "xml files (*.xml)|*.xml";
            openXmlFileDialog.FilterIndex = 1;
            openXmlFileDialog.Title = "Open XML Descriptor File";

            bool found = false;
            if (openXmlFileDialog.ShowDialog() == DialogResult.OK) {
                m_XmlFileName = openXmlFileDialog.FileName;
                found = true;
            }
            return found;
        }

        /// <summary>
        /// Opens the main and language databases of the install with their descriptors and converts
        /// the main one to m_DataSet.
        /// </summary>
        private void LoadDb() {
            statusLabel.Text = "Loading Database";
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();

            m_FifaDbFile = new DbFile(m_FifaDbFileName, m_FifaDbXmlFileName, progressBar);
            m_DataSet = m_FifaDbFile.ConvertToDataSet();

            m_LangDbFile = new DbFile(m_LangDbFileName, m_LangDbXmlFileName, progressBar);

            // Set after both files are read, so PrepareIntelliEditEa does not load them again.
            m_IsDbFileOpen = true;

            this.Cursor = Cursors.Default;
            progressBar.Value = 0;
            statusLabel.Text = "Ready";
        }
        #endregion

        #region LoadEA
        /// <summary>
        /// Reads the chosen save file with the chosen descriptor, builds one DataSet per database,
        /// and fills the table lists. At least one database is needed, since the first is selected
        /// right away.
        /// </summary>
        private void LoadEA() {
            string fileName = Path.GetFileName(m_InternalFileName);
            statusLabel.Text = "Loading " + fileName;
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();

            m_InternalFile = new CareerFile(m_InternalFileName, m_XmlFileName, progressBar);
            m_DataSetEa = m_InternalFile.ConvertToDataSet();
            m_CurrentDataSetEa = m_DataSetEa[0];
            m_DatabaseIndex = 0;
            // The tab handler checks m_IsEaFileOpen, which is still false here, so this change
            // does not bind a table yet.
            tabChangeDb.SelectedIndex = 0;

            // Every table of every database gets the range clamp, which acts on the shown table only.
            for (int db = 0; db < m_DataSetEa.Length; db++) {
                for (int t = 0; t < m_DataSetEa[db].Tables.Count; t++) {
                    m_DataSetEa[db].Tables[t].ColumnChanging += new DataColumnChangeEventHandler(mDataSetEa_ColumnChanging);
                }
            }

            // The form has four list boxes, so only the first four databases can be browsed; each
            // list shows its table names in DataSet order, so a list index is also a table index.
            if (m_DataSetEa.Length >= 1) {
                listBox1.Items.Clear();
                for (int t = 0; t < m_DataSetEa[0].Tables.Count; t++) {
                    listBox1.Items.Add(m_DataSetEa[0].Tables[t].TableName);
                }
            }
            if (m_DataSetEa.Length >= 2) {
                listBox2.Items.Clear();
                for (int t = 0; t < m_DataSetEa[1].Tables.Count; t++) {
                    listBox2.Items.Add(m_DataSetEa[1].Tables[t].TableName);
                }
            }
            if (m_DataSetEa.Length >= 3) {
                listBox3.Items.Clear();
                for (int t = 0; t < m_DataSetEa[2].Tables.Count; t++) {
                    listBox3.Items.Add(m_DataSetEa[2].Tables[t].TableName);
                }
            }
            if (m_DataSetEa.Length >= 4) {
                listBox4.Items.Clear();
                for (int t = 0; t < m_DataSetEa[3].Tables.Count; t++) {
                    listBox4.Items.Add(m_DataSetEa[3].Tables[t].TableName);
                }
            }

            // From here the tab handler and the save and exit checks treat the file as open.
            m_IsEaFileOpen = true;
            EnableMenus(true);
            EnablePanels(true);

            this.Cursor = Cursors.Default;
            progressBar.Value = 0;
            statusLabel.Text = "Ready";

            this.Text = fileName + " - Internal Master 12";
        }

        /// <summary>
        /// Moves known columns of some tables to the front of the grid in a fixed order. Must run
        /// after the grid is bound, since the grid columns only exist then.
        /// </summary>
        private void SetDisplayIndex() {
            // A column missing from the grid returns null and throws on its DisplayIndex; the
            // empty catch then skips the rest of that table's moves, leaving the grid usable.
            try {
                if (m_CurrentTableEa.TableName == "fixtures") {
                    dataGridViewEa.Columns["fixture_id"].DisplayIndex = 0;
                    dataGridViewEa.Columns["home_id"].DisplayIndex = 1;
                    dataGridViewEa.Columns["away_id"].DisplayIndex = 2;
                    dataGridViewEa.Columns["home_score"].DisplayIndex = 3;
                    dataGridViewEa.Columns["away_score"].DisplayIndex = 4;
                    dataGridViewEa.Columns["home_penalty"].DisplayIndex = 5;
                    dataGridViewEa.Columns["away_penalty"].DisplayIndex = 6;
                }
                else if (m_CurrentTableEa.TableName == "player_stats") {
                    // Setting a DisplayIndex shifts the other columns along, so these assignments
                    // run from index 0 upward.
                    dataGridViewEa.Columns["playerid"].DisplayIndex = 0;
                }
                else if (m_CurrentTableEa.TableName == "teams") {
                    //  FIFA 12 TEAMS
                    dataGridViewEa.Columns["teamid"].DisplayIndex = 0;
                    dataGridViewEa.Columns["teamname"].DisplayIndex = 1;
                    dataGridViewEa.Columns["transferbudget"].DisplayIndex = 2;
                    dataGridViewEa.Columns["domesticprestige"].DisplayIndex = 3;
                    dataGridViewEa.Columns["internationalprestige"].DisplayIndex = 4;
                    dataGridViewEa.Columns["rivalteam"].DisplayIndex = 5;
                    dataGridViewEa.Columns["captainid"].DisplayIndex = 6;
                    dataGridViewEa.Columns["penaltytakerid"].DisplayIndex = 7;
                    dataGridViewEa.Columns["freekicktakerid"].DisplayIndex = 8;
                    dataGridViewEa.Columns["longkicktakerid"].DisplayIndex = 9;
                    dataGridViewEa.Columns["leftcornerkicktakerid"].DisplayIndex = 10;
                    dataGridViewEa.Columns["rightcornerkicktakerid"].DisplayIndex = 11;

                    dataGridViewEa.Columns["assetid"].DisplayIndex = 12;
                    dataGridViewEa.Columns["adboardid"].DisplayIndex = 13;
                    dataGridViewEa.Columns["balltype"].DisplayIndex = 14;
                    dataGridViewEa.Columns["genericbanner"].DisplayIndex = 15;
                    dataGridViewEa.Columns["jerseytype"].DisplayIndex = 16;
                    dataGridViewEa.Columns["busbuildupspeed"].DisplayIndex = 17;
                    dataGridViewEa.Columns["buspassing"].DisplayIndex = 18;
                    dataGridViewEa.Columns["buspositioning"].DisplayIndex = 19;
                    dataGridViewEa.Columns["cccrossing"].DisplayIndex = 20;
                    dataGridViewEa.Columns["ccpassing"].DisplayIndex = 21;
                    dataGridViewEa.Columns["ccpositioning"].DisplayIndex = 22;
                    dataGridViewEa.Columns["ccshooting"].DisplayIndex = 23;
                    dataGridViewEa.Columns["defaggression"].DisplayIndex = 24;
                    dataGridViewEa.Columns["defdefenderline"].DisplayIndex = 25;
                    dataGridViewEa.Columns["defmentality"].DisplayIndex = 26;
                    dataGridViewEa.Columns["defteamwidth"].DisplayIndex = 27;
                    dataGridViewEa.Columns["fancrowdhairskintexturecode"].DisplayIndex = 28;
                    dataGridViewEa.Columns["stafftracksuitcolorcode"].DisplayIndex = 29;
                    dataGridViewEa.Columns["physioid_primary"].DisplayIndex = 30;
                    dataGridViewEa.Columns["physioid_secondary"].DisplayIndex = 31;
                    dataGridViewEa.Columns["teamcolor1r"].DisplayIndex = 32;
                    dataGridViewEa.Columns["teamcolor1g"].DisplayIndex = 33;
                    dataGridViewEa.Columns["teamcolor1b"].DisplayIndex = 34;
                    dataGridViewEa.Columns["teamcolor2r"].DisplayIndex = 35;
                    dataGridViewEa.Columns["teamcolor2g"].DisplayIndex = 36;
                    dataGridViewEa.Columns["teamcolor2b"].DisplayIndex = 37;
                    dataGridViewEa.Columns["teamcolor3r"].DisplayIndex = 38;
                    dataGridViewEa.Columns["teamcolor3g"].DisplayIndex = 39;
                    dataGridViewEa.Columns["teamcolor3b"].DisplayIndex = 40;
                    dataGridViewEa.Columns["form"].DisplayIndex = 41;
                    dataGridViewEa.Columns["managerid"].DisplayIndex = 42;
                    dataGridViewEa.Columns["numtransfersin"].DisplayIndex = 43;
                }
                else if (m_CurrentTableEa.TableName == "teamplayerlinks") {
                    // FIFA 12 TeamPlayerLinks
                    dataGridViewEa.Columns["artificialkey"].DisplayIndex = 0;
                    dataGridViewEa.Columns["teamid"].DisplayIndex = 1;
                    dataGridViewEa.Columns["playerid"].DisplayIndex = 2;
                    dataGridViewEa.Columns["position"].DisplayIndex = 3;
                    dataGridViewEa.Columns["jerseynumber"].DisplayIndex = 4;
                }
                else if (m_CurrentTableEa.TableName == "players") {
                    // FIFA 12 players
                    dataGridViewEa.Columns["playerid"].DisplayIndex = 0;
                    dataGridViewEa.Columns["firstnameid"].DisplayIndex = 1;
                    dataGridViewEa.Columns["lastnameid"].DisplayIndex = 2;
                    dataGridViewEa.Columns["commonnameid"].DisplayIndex = 3;
                    dataGridViewEa.Columns["playerjerseynameid"].DisplayIndex = 4;
                    dataGridViewEa.Columns["birthdate"].DisplayIndex = 5;
                    dataGridViewEa.Columns["nationality"].DisplayIndex = 6;
                    dataGridViewEa.Columns["height"].DisplayIndex = 7;
                    dataGridViewEa.Columns["weight"].DisplayIndex = 8;
                    dataGridViewEa.Columns["shoetypecode"].DisplayIndex = 9;
                    dataGridViewEa.Columns["shoecolorcode1"].DisplayIndex = 10;
                    dataGridViewEa.Columns["jerseystylecode"].DisplayIndex = 11;
                    dataGridViewEa.Columns["jerseysleevelengthcode"].DisplayIndex = 12;
                    dataGridViewEa.Columns["hasseasonaljersey"].DisplayIndex = 13;
                    dataGridViewEa.Columns["haswintergloves"].DisplayIndex = 14;
                    dataGridViewEa.Columns["accessorycode1"].DisplayIndex = 15;
                    dataGridViewEa.Columns["accessorycolourcode1"].DisplayIndex = 16;
                    dataGridViewEa.Columns["accessorycode2"].DisplayIndex = 17;
                    dataGridViewEa.Columns["accessorycolourcode2"].DisplayIndex = 18;
                    dataGridViewEa.Columns["accessorycode3"].DisplayIndex = 19;
                    dataGridViewEa.Columns["accessorycolourcode3"].DisplayIndex = 20;
                    dataGridViewEa.Columns["accessorycode4"].DisplayIndex = 21;
                    dataGridViewEa.Columns["accessorycolourcode4"].DisplayIndex = 22;
                    dataGridViewEa.Columns["animfreekickstartposcode"].DisplayIndex = 23;
                    dataGridViewEa.Columns["animpenaltieskickstylecode"].DisplayIndex = 24;
                    dataGridViewEa.Columns["animpenaltiesmotionstylecode"].DisplayIndex = 25;
                    dataGridViewEa.Columns["animpenaltiesstartposcode"].DisplayIndex = 26;
                    dataGridViewEa.Columns["playerjointeamdate"].DisplayIndex = 27;
                    dataGridViewEa.Columns["contractvaliduntil"].DisplayIndex = 28;
                    dataGridViewEa.Columns["bodytypecode"].DisplayIndex = 29;
                    dataGridViewEa.Columns["headtypecode"].DisplayIndex = 30;
                    dataGridViewEa.Columns["headclasscode"].DisplayIndex = 31;
                    dataGridViewEa.Columns["skintonecode"].DisplayIndex = 32;
                    dataGridViewEa.Columns["skintypecode"].DisplayIndex = 33;
                    dataGridViewEa.Columns["facialhairtypecode"].DisplayIndex = 34;
                    dataGridViewEa.Columns["facialhaircolorcode"].DisplayIndex = 35;
                    dataGridViewEa.Columns["hairtypecode"].DisplayIndex = 36;
                    dataGridViewEa.Columns["haircolorcode"].DisplayIndex = 37;
                    dataGridViewEa.Columns["sideburnscode"].DisplayIndex = 38;
                    dataGridViewEa.Columns["lowmedhairtypeid"].DisplayIndex = 39;
                    dataGridViewEa.Columns["eyecolorcode"].DisplayIndex = 40;
                    dataGridViewEa.Columns["eyebrowcode"].DisplayIndex = 41;
                    dataGridViewEa.Columns["preferredposition1"].DisplayIndex = 42;
                    dataGridViewEa.Columns["preferredposition2"].DisplayIndex = 43;
                    dataGridViewEa.Columns["preferredposition3"].DisplayIndex = 44;
                    dataGridViewEa.Columns["preferredposition4"].DisplayIndex = 45;
                    dataGridViewEa.Columns["weakfootabilitytypecode"].DisplayIndex = 46;
                    dataGridViewEa.Columns["internationalrep"].DisplayIndex = 47;
                    dataGridViewEa.Columns["developmentstylecode"].DisplayIndex = 48;
                    dataGridViewEa.Columns["developmenttypecode"].DisplayIndex = 49;
                    dataGridViewEa.Columns["retirementage"].DisplayIndex = 50;
                    dataGridViewEa.Columns["curve"].DisplayIndex = 51;
                    dataGridViewEa.Columns["overallrating"].DisplayIndex = 52;
                    dataGridViewEa.Columns["acceleration"].DisplayIndex = 53;
                    dataGridViewEa.Columns["aggression"].DisplayIndex = 54;
                    dataGridViewEa.Columns["agility"].DisplayIndex = 55;
                    dataGridViewEa.Columns["balance"].DisplayIndex = 56;
                    dataGridViewEa.Columns["ballcontrol"].DisplayIndex = 57;
                    dataGridViewEa.Columns["crossing"].DisplayIndex = 58;
                    dataGridViewEa.Columns["dribbling"].DisplayIndex = 59;
                    // These columns are checked first, so a table without them still gets the
                    // remaining moves instead of stopping at the catch.
                    if (dataGridViewEa.Columns["dribspeed"] != null) {
                        dataGridViewEa.Columns["dribspeed"].DisplayIndex = 60;
                    }
                    dataGridViewEa.Columns["finishing"].DisplayIndex = 61;
                    dataGridViewEa.Columns["freekickaccuracy"].DisplayIndex = 62;
                    dataGridViewEa.Columns["gkdiving"].DisplayIndex = 63;
                    dataGridViewEa.Columns["gkglovetypecode"].DisplayIndex = 64;
                    dataGridViewEa.Columns["gkhandling"].DisplayIndex = 65;
                    dataGridViewEa.Columns["gkkicking"].DisplayIndex = 66;
                    dataGridViewEa.Columns["gkkickstyle"].DisplayIndex = 67;
                    if (dataGridViewEa.Columns["gkoneonone"] != null) {
                        dataGridViewEa.Columns["gkoneonone"].DisplayIndex = 68;
                    }
                    dataGridViewEa.Columns["gkpositioning"].DisplayIndex = 69;
                    dataGridViewEa.Columns["gkreflexes"].DisplayIndex = 70;
                    dataGridViewEa.Columns["headingaccuracy"].DisplayIndex = 71;
                    dataGridViewEa.Columns["jumping"].DisplayIndex = 72;
                    dataGridViewEa.Columns["longpassing"].DisplayIndex = 73;
                    dataGridViewEa.Columns["longshots"].DisplayIndex = 74;
                    dataGridViewEa.Columns["marking"].DisplayIndex = 75;
                    dataGridViewEa.Columns["penalties"].DisplayIndex = 76;
                    dataGridViewEa.Columns["perfconsistencytype"].DisplayIndex = 77;
                    dataGridViewEa.Columns["positioning"].DisplayIndex = 78;
                    dataGridViewEa.Columns["potential"].DisplayIndex = 79;
                    dataGridViewEa.Columns["preferredfoot"].DisplayIndex = 80;
                    dataGridViewEa.Columns["reactions"].DisplayIndex = 81;
                    dataGridViewEa.Columns["shortpassing"].DisplayIndex = 82;
                    dataGridViewEa.Columns["shotpower"].DisplayIndex = 83;
                    dataGridViewEa.Columns["skillmoves"].DisplayIndex = 84;
                    dataGridViewEa.Columns["slidingtackle"].DisplayIndex = 85;
                    dataGridViewEa.Columns["sprintspeed"].DisplayIndex = 86;
                    dataGridViewEa.Columns["stamina"].DisplayIndex = 87;
                    dataGridViewEa.Columns["standingtackle"].DisplayIndex = 88;
                    dataGridViewEa.Columns["strength"].DisplayIndex = 89;
                    dataGridViewEa.Columns["tacticalawareness"].DisplayIndex = 90;
                    dataGridViewEa.Columns["vision"].DisplayIndex = 91;
                    dataGridViewEa.Columns["volleys"].DisplayIndex = 92;
                    dataGridViewEa.Columns["trait1"].DisplayIndex = 93;
                    dataGridViewEa.Columns["trait2"].DisplayIndex = 94;
                    if (dataGridViewEa.Columns["trait3"] != null) {
                        dataGridViewEa.Columns["trait3"].DisplayIndex = 95;
                    }
                    dataGridViewEa.Columns["usercaneditname"].DisplayIndex = 96;
                }
                else if (m_CurrentTableEa.TableName == "player_grudgelove") {
                    // FIFA 12 player_grudgelove
                    dataGridViewEa.Columns["playerid"].DisplayIndex = 0;
                    dataGridViewEa.Columns["teamid"].DisplayIndex = 1;
                    dataGridViewEa.Columns["emotional_teamid"].DisplayIndex = 2;
                    dataGridViewEa.Columns["love_or_hate"].DisplayIndex = 3;
                    dataGridViewEa.Columns["level_of_emotion"].DisplayIndex = 4;
                }
                // Only the table name decides which branch runs; formations is tested on its own,
                // after the chain above.
                if (m_CurrentTableEa.TableName == "formations") {
                    // FIFA 12 formations
                    dataGridViewEa.Columns["formationid"].DisplayIndex = 0;
                    dataGridViewEa.Columns["teamid"].DisplayIndex = 1;
                    dataGridViewEa.Columns["formationname"].DisplayIndex = 2;
                    dataGridViewEa.Columns["relativeformationid"].DisplayIndex = 3;
                    dataGridViewEa.Columns["issweeper"].DisplayIndex = 4;
                    dataGridViewEa.Columns["offensiverating"].DisplayIndex = 5;
                    dataGridViewEa.Columns["position0"].DisplayIndex = 6;
                    dataGridViewEa.Columns["position1"].DisplayIndex = 7;
                    dataGridViewEa.Columns["position2"].DisplayIndex = 8;
                    dataGridViewEa.Columns["position3"].DisplayIndex = 9;
                    dataGridViewEa.Columns["position4"].DisplayIndex = 10;
                    dataGridViewEa.Columns["position5"].DisplayIndex = 11;
                    dataGridViewEa.Columns["position6"].DisplayIndex = 12;
                    dataGridViewEa.Columns["position7"].DisplayIndex = 13;
                    dataGridViewEa.Columns["position8"].DisplayIndex = 14;
                    dataGridViewEa.Columns["position9"].DisplayIndex = 15;
                    dataGridViewEa.Columns["position10"].DisplayIndex = 16;
                    dataGridViewEa.Columns["attackingdirection_0"].DisplayIndex = 17;
                    dataGridViewEa.Columns["attackingdirection_1"].DisplayIndex = 18;
                    dataGridViewEa.Columns["attackingdirection_2"].DisplayIndex = 19;
                    dataGridViewEa.Columns["attackingdirection_3"].DisplayIndex = 20;
                    dataGridViewEa.Columns["attackingdirection_4"].DisplayIndex = 21;
                    dataGridViewEa.Columns["attackingdirection_5"].DisplayIndex = 22;
                    dataGridViewEa.Columns["attackingdirection_6"].DisplayIndex = 23;
                    dataGridViewEa.Columns["attackingdirection_7"].DisplayIndex = 24;
                    dataGridViewEa.Columns["attackingdirection_8"].DisplayIndex = 25;
                    dataGridViewEa.Columns["attackingdirection_9"].DisplayIndex = 26;
                    dataGridViewEa.Columns["attackingdirection_10"].DisplayIndex = 27;
                    dataGridViewEa.Columns["defensivedirection_0"].DisplayIndex = 28;
                    dataGridViewEa.Columns["defensivedirection_1"].DisplayIndex = 29;
                    dataGridViewEa.Columns["defensivedirection_2"].DisplayIndex = 30;
                    dataGridViewEa.Columns["defensivedirection_3"].DisplayIndex = 31;
                    dataGridViewEa.Columns["defensivedirection_4"].DisplayIndex = 32;
                    dataGridViewEa.Columns["defensivedirection_5"].DisplayIndex = 33;
                    dataGridViewEa.Columns["defensivedirection_6"].DisplayIndex = 34;
                    dataGridViewEa.Columns["defensivedirection_7"].DisplayIndex = 35;
                    dataGridViewEa.Columns["defensivedirection_8"].DisplayIndex = 36;
                    dataGridViewEa.Columns["defensivedirection_9"].DisplayIndex = 37;
                    dataGridViewEa.Columns["defensivedirection_10"].DisplayIndex = 38;
                    dataGridViewEa.Columns["attackingrole_0"].DisplayIndex = 39;
                    dataGridViewEa.Columns["attackingrole_1"].DisplayIndex = 40;
                    dataGridViewEa.Columns["attackingrole_2"].DisplayIndex = 41;
                    dataGridViewEa.Columns["attackingrole_3"].DisplayIndex = 42;
                    dataGridViewEa.Columns["attackingrole_4"].DisplayIndex = 43;
                    dataGridViewEa.Columns["attackingrole_5"].DisplayIndex = 44;
                    dataGridViewEa.Columns["attackingrole_6"].DisplayIndex = 45;
                    dataGridViewEa.Columns["attackingrole_7"].DisplayIndex = 46;
                    dataGridViewEa.Columns["attackingrole_8"].DisplayIndex = 47;
                    dataGridViewEa.Columns["attackingrole_9"].DisplayIndex = 48;
                    dataGridViewEa.Columns["attackingrole_10"].DisplayIndex = 49;
                    dataGridViewEa.Columns["defensiverole_0"].DisplayIndex = 50;
                    dataGridViewEa.Columns["defensiverole_1"].DisplayIndex = 51;
                    dataGridViewEa.Columns["defensiverole_2"].DisplayIndex = 52;
                    dataGridViewEa.Columns["defensiverole_3"].DisplayIndex = 53;
                    dataGridViewEa.Columns["defensiverole_4"].DisplayIndex = 54;
                    dataGridViewEa.Columns["defensiverole_5"].DisplayIndex = 55;
                    dataGridViewEa.Columns["defensiverole_6"].DisplayIndex = 56;
                    dataGridViewEa.Columns["defensiverole_7"].DisplayIndex = 57;
                    dataGridViewEa.Columns["defensiverole_8"].DisplayIndex = 58;
                    dataGridViewEa.Columns["defensiverole_9"].DisplayIndex = 59;
                    dataGridViewEa.Columns["defensiverole_10"].DisplayIndex = 60;
                    dataGridViewEa.Columns["formationfullname"].DisplayIndex = 61;
                    dataGridViewEa.Columns["offset0x"].DisplayIndex = 62;
                    dataGridViewEa.Columns["offset0y"].DisplayIndex = 63;
                    dataGridViewEa.Columns["offset1x"].DisplayIndex = 64;
                    dataGridViewEa.Columns["offset1y"].DisplayIndex = 65;
                    dataGridViewEa.Columns["offset2x"].DisplayIndex = 66;
                    dataGridViewEa.Columns["offset2y"].DisplayIndex = 67;
                    dataGridViewEa.Columns["offset3x"].DisplayIndex = 68;
                    dataGridViewEa.Columns["offset3y"].DisplayIndex = 69;
                    dataGridViewEa.Columns["offset4x"].DisplayIndex = 70;
                    dataGridViewEa.Columns["offset4y"].DisplayIndex = 71;
                    dataGridViewEa.Columns["offset5x"].DisplayIndex = 72;
                    dataGridViewEa.Columns["offset5y"].DisplayIndex = 73;
                    dataGridViewEa.Columns["offset6x"].DisplayIndex = 74;
                    dataGridViewEa.Columns["offset6y"].DisplayIndex = 75;
                    dataGridViewEa.Columns["offset7x"].DisplayIndex = 76;
                    dataGridViewEa.Columns["offset7y"].DisplayIndex = 77;
                    dataGridViewEa.Columns["offset8x"].DisplayIndex = 78;
                    dataGridViewEa.Columns["offset8y"].DisplayIndex = 79;
                    dataGridViewEa.Columns["offset9x"].DisplayIndex = 80;
                    dataGridViewEa.Columns["offset9y"].DisplayIndex = 81;
                    dataGridViewEa.Columns["offset10x"].DisplayIndex = 82;
                    dataGridViewEa.Columns["offset10y"].DisplayIndex = 83;
                }
                else if (m_CurrentTableEa.TableName == "formupdate") {
                    // FIFA 12 FormUpdate
                    dataGridViewEa.Columns["playerid"].DisplayIndex = 0;
                    dataGridViewEa.Columns["teamid"].DisplayIndex = 1;
                    dataGridViewEa.Columns["form"].DisplayIndex = 2;
                    dataGridViewEa.Columns["prevform"].DisplayIndex = 3;
                    dataGridViewEa.Columns["formaudio"].DisplayIndex = 4;
                    dataGridViewEa.Columns["leagueid"].DisplayIndex = 5;
                    dataGridViewEa.Columns["position"].DisplayIndex = 6;
                    dataGridViewEa.Columns["overallrating"].DisplayIndex = 7;
                }
                else if (m_CurrentTableEa.TableName == "leagues") {
                    // FIFA 12 leagues
                    dataGridViewEa.Columns["leagueid"].DisplayIndex = 0;
                    dataGridViewEa.Columns["leaguename"].DisplayIndex = 1;
                    dataGridViewEa.Columns["countryid"].DisplayIndex = 2;
                    dataGridViewEa.Columns["level"].DisplayIndex = 3;
                    dataGridViewEa.Columns["buildupplay"].DisplayIndex = 4;
                }
            }
            catch (Exception) { }
        }
        #endregion

        /// <summary>
        /// Writes the picked date into the current cell, which must hold a boxed int.
        /// </summary>
        private void dateIntelliEa_ValueChanged(object sender, EventArgs e) {
            if (m_CurrentIntelliEditEa == null) return;

            // Returns while NavigateIntelliEditEa is setting the picker, so a shown date is not
            // written back.
            if (!m_ChangeValueSema) return;
            m_ChangeValueSema = false;
            DateTime dateTime = dateIntelliEa.Value;
            // When the cell has no bits set under 0x0FF00000, the converted date is stored alone.
            if (((int)dataGridViewEa.CurrentCell.Value & 0x0FF00000) == 0) {
                dataGridViewEa.CurrentCell.Value = FifaUtil.ConvertFromDate(dateTime);
            }
            else {
                // Otherwise the low 10 bits of the old value are kept and the date goes above
                // them: a cell with low bits 5 and a date that converts to 40 becomes 40 * 1024 +
                // 5 = 40965.
                int w = (int)dataGridViewEa.CurrentCell.Value & 0x3FF;
                int d = FifaUtil.ConvertFromDate(dateTime) * 1024 + w;
                dataGridViewEa.CurrentCell.Value = d;
            }
            m_ChangeValueSema = true;
        }

        private void menuRecover_Click(object sender, EventArgs e) {
        }

        private void buttonRecover_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Labels are set on each call, then the box is shown modally.
        /// </summary>
        private void menuAbout_Click(object sender, EventArgs e) {
            m_AboutForm.labelProduct.Text = "Internal Master 12";
            m_AboutForm.labelRelease.Text = "Beta 1";
            m_AboutForm.ShowDialog();
        }

        /// <summary>
        /// Opens InternalMaster.htm from the start folder; nothing happens if the file is not
        /// there.
        /// </summary>
        private void menuHelpFile_Click(object sender, EventArgs e) {
            string fileName = m_LaunchDir + "\\InternalMaster.htm";
            if (File.Exists(fileName)) {
                Help.ShowHelp(this, fileName);
            }
        }

        /// <summary>
        /// Each list box shows its table in the grid for its own database index, 0 to 3.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e) {
            int tableIndex = listBox1.SelectedIndex;
            ShowGridView(0, tableIndex);
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e) {
            int tableIndex = listBox2.SelectedIndex;
            ShowGridView(1, tableIndex);
        }

        private void listBox3_SelectedIndexChanged(object sender, EventArgs e) {
            int tableIndex = listBox3.SelectedIndex;
            ShowGridView(2, tableIndex);
        }

        private void listBox4_SelectedIndexChanged(object sender, EventArgs e) {
            int tableIndex = listBox4.SelectedIndex;
            ShowGridView(3, tableIndex);
        }

        /// <summary>
        /// Binds a table to the grid and refreshes everything that depends on it. A negative index,
        /// as after a list box is cleared, leaves the grid empty.
        /// </summary>
        private void ShowGridView(int databaseIndex, int tableIndex) {
            // Unbinding first keeps grid events away from the old table while m_CurrentTableEa
            // changes.
            dataGridViewEa.DataSource = null;
            if (databaseIndex < 0 || tableIndex < 0) {
                return;
            }

            m_CurrentTableEa = m_DataSetEa[databaseIndex].Tables[tableIndex];
            // Intelli-Edit entries are applied before binding; this may load the install's
            // database on first use.
            PrepareIntelliEditEa();

            dataGridViewEa.DataSource = m_CurrentTableEa;
            // Display order and the column combo depend on the new binding, so both come after it;
            // UpdateComboSearchEa then selects the first column.
            SetDisplayIndex();
            UpdateComboSearchEa();
        }

        /// <summary>
        /// Switches the browsed database and shows the table already selected in that tab's list
        /// box, or its first table.
        /// </summary>
        private void tabChangeDb_SelectedIndexChanged(object sender, EventArgs e) {
            if (!m_IsEaFileOpen) return;
            // A tab past the databases of the open file shows nothing.
            if (tabChangeDb.SelectedIndex < 0 || tabChangeDb.SelectedIndex >= m_InternalFile.NDatabases) {
                dataGridViewEa.DataSource = null;
                return;
            }
            m_DatabaseIndex = tabChangeDb.SelectedIndex;
            m_CurrentDataSetEa = m_DataSetEa[m_DatabaseIndex];
            int tableIndex = 0;
            switch (tabChangeDb.SelectedIndex) {
                case 0: tableIndex = listBox1.SelectedIndex; break;
                case 1: tableIndex = listBox2.SelectedIndex; break;
                case 2: tableIndex = listBox3.SelectedIndex; break;
                case 3: tableIndex = listBox4.SelectedIndex; break;
                // Only four list boxes exist, so a fifth tab index stops here.
                default: return;
            }
            if (tableIndex < 0) tableIndex = 0;

            ShowGridView(m_DatabaseIndex, tableIndex);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Frees the designer components, then the base form.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InternalMaster));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRecover = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCount = new System.Windows.Forms.ToolStripMenuItem();
            this.menuColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLoadIntelli = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEnableAllMessages = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabChangeDb = new System.Windows.Forms.TabControl();
            this.tabDB1 = new System.Windows.Forms.TabPage();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.tabDB2 = new System.Windows.Forms.TabPage();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.tabDB3 = new System.Windows.Forms.TabPage();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.tabDB4 = new System.Windows.Forms.TabPage();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.dataGridViewEa = new System.Windows.Forms.DataGridView();
            this.panelTop = new System.Windows.Forms.Panel();
            this.textRecoverable = new System.Windows.Forms.TextBox();
            this.dateIntelliEa = new System.Windows.Forms.DateTimePicker();
            this.comboIntelliEa = new System.Windows.Forms.ComboBox();
            this.textTypeEa = new System.Windows.Forms.TextBox();
            this.labelMaxEa = new System.Windows.Forms.Label();
            this.numericMaxEa = new System.Windows.Forms.NumericUpDown();
            this.numericMinEa = new System.Windows.Forms.NumericUpDown();
            this.labelMinEa = new System.Windows.Forms.Label();
            this.comboSearchEa = new System.Windows.Forms.ComboBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.buttonOpen = new System.Windows.Forms.ToolStripButton();
            this.buttonSave = new System.Windows.Forms.ToolStripButton();
            this.buttonClose = new System.Windows.Forms.ToolStripButton();
            this.buttonRecover = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonExportSingle = new System.Windows.Forms.ToolStripButton();
            this.buttonImportSingle = new System.Windows.Forms.ToolStripButton();
            this.buttonExportMulti = new System.Windows.Forms.ToolStripButton();
            this.buttonImportMulti = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonCopyRecord = new System.Windows.Forms.ToolStripButton();
            this.buttonPasteRecord = new System.Windows.Forms.ToolStripButton();
            this.buttonRecordcCount = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonFind = new System.Windows.Forms.ToolStripButton();
            this.textSearch = new System.Windows.Forms.ToolStripTextBox();
            this.buttonFindExactly = new System.Windows.Forms.ToolStripButton();
            this.openXmlFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuCell = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openEAFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mainMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabChangeDb.SuspendLayout();
            this.tabDB1.SuspendLayout();
            this.tabDB2.SuspendLayout();
            this.tabDB3.SuspendLayout();
            this.tabDB4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEa)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxEa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinEa)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mainMenu.BackgroundImage")));
            this.mainMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuTable,
            this.menuRecord,
            this.menuColumn,
            this.menuTools,
            this.menuHelp});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(985, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "mainMenu";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuSave,
            this.menuClose,
            this.menuRecover,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(35, 20);
            this.menuFile.Text = "File";
            // 
            // menuOpen
            // 
            this.menuOpen.Image = ((System.Drawing.Image)(resources.GetObject("menuOpen.Image")));
            this.menuOpen.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(152, 22);
            this.menuOpen.Text = "Open";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuSave
            // 
            this.menuSave.Enabled = false;
            this.menuSave.Image = ((System.Drawing.Image)(resources.GetObject("menuSave.Image")));
            this.menuSave.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuSave.Name = "menuSave";
            this.menuSave.Size = new System.Drawing.Size(152, 22);
            this.menuSave.Text = "Save";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuClose
            // 
            this.menuClose.Enabled = false;
            this.menuClose.Image = ((System.Drawing.Image)(resources.GetObject("menuClose.Image")));
            this.menuClose.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuClose.Name = "menuClose";
            this.menuClose.Size = new System.Drawing.Size(152, 22);
            this.menuClose.Text = "Close";
            this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
            // 
            // menuRecover
            // 
            this.menuRecover.Enabled = false;
            this.menuRecover.Image = ((System.Drawing.Image)(resources.GetObject("menuRecover.Image")));
            this.menuRecover.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuRecover.Name = "menuRecover";
            this.menuRecover.Size = new System.Drawing.Size(152, 22);
            this.menuRecover.Text = "Recover";
            this.menuRecover.Visible = false;
            this.menuRecover.Click += new System.EventHandler(this.menuRecover_Click);
            // 
            // menuExit
            // 
            this.menuExit.Image = ((System.Drawing.Image)(resources.GetObject("menuExit.Image")));
            this.menuExit.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(152, 22);
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuTable
            // 
            this.menuTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportCsv,
            this.menuImportCsv,
            this.menuExportAll,
            this.menuImportAll});
            this.menuTable.Enabled = false;
            this.menuTable.Name = "menuTable";
            this.menuTable.Size = new System.Drawing.Size(45, 20);
            this.menuTable.Text = "Table";
            // 
            // menuExportCsv
            // 
            this.menuExportCsv.Image = ((System.Drawing.Image)(resources.GetObject("menuExportCsv.Image")));
            this.menuExportCsv.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuExportCsv.Name = "menuExportCsv";
            this.menuExportCsv.Size = new System.Drawing.Size(152, 22);
            this.menuExportCsv.Text = "Export Single";
            this.menuExportCsv.Click += new System.EventHandler(this.menuExportCsv_Click);
            // 
            // menuImportCsv
            // 
            this.menuImportCsv.Enabled = false;
            this.menuImportCsv.Image = ((System.Drawing.Image)(resources.GetObject("menuImportCsv.Image")));
            this.menuImportCsv.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuImportCsv.Name = "menuImportCsv";
            this.menuImportCsv.Size = new System.Drawing.Size(152, 22);
            this.menuImportCsv.Text = "Import Single";
            this.menuImportCsv.Click += new System.EventHandler(this.menuImportCsv_Click);
            // 
            // menuExportAll
            // 
            this.menuExportAll.Image = ((System.Drawing.Image)(resources.GetObject("menuExportAll.Image")));
            this.menuExportAll.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuExportAll.Name = "menuExportAll";
            this.menuExportAll.Size = new System.Drawing.Size(152, 22);
            this.menuExportAll.Text = "Export All";
            this.menuExportAll.Click += new System.EventHandler(this.menuExportAll_Click);
            // 
            // menuImportAll
            // 
            this.menuImportAll.Enabled = false;
            this.menuImportAll.Image = ((System.Drawing.Image)(resources.GetObject("menuImportAll.Image")));
            this.menuImportAll.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuImportAll.Name = "menuImportAll";
            this.menuImportAll.Size = new System.Drawing.Size(152, 22);
            this.menuImportAll.Text = "Import All";
            this.menuImportAll.Click += new System.EventHandler(this.menuImportAll_Click);
            // 
            // menuRecord
            // 
            this.menuRecord.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCopy,
            this.menuReplace,
            this.menuDelete,
            this.menuCount});
            this.menuRecord.Enabled = false;
            this.menuRecord.Name = "menuRecord";
            this.menuRecord.Size = new System.Drawing.Size(53, 20);
            this.menuRecord.Text = "Record";
            // 
            // menuCopy
            // 
            this.menuCopy.Image = ((System.Drawing.Image)(resources.GetObject("menuCopy.Image")));
            this.menuCopy.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.menuCopy.Size = new System.Drawing.Size(155, 22);
            this.menuCopy.Text = "Copy";
            this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
            // 
            // menuReplace
            // 
            this.menuReplace.Image = ((System.Drawing.Image)(resources.GetObject("menuReplace.Image")));
            this.menuReplace.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuReplace.Name = "menuReplace";
            this.menuReplace.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.menuReplace.Size = new System.Drawing.Size(155, 22);
            this.menuReplace.Text = "Replace";
            this.menuReplace.Click += new System.EventHandler(this.menuReplace_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuDelete.Image")));
            this.menuDelete.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.menuDelete.Size = new System.Drawing.Size(155, 22);
            this.menuDelete.Text = "Delete";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuCount
            // 
            this.menuCount.Image = ((System.Drawing.Image)(resources.GetObject("menuCount.Image")));
            this.menuCount.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuCount.Name = "menuCount";
            this.menuCount.Size = new System.Drawing.Size(155, 22);
            this.menuCount.Text = "Count";
            this.menuCount.Click += new System.EventHandler(this.menuCount_Click);
            // 
            // menuColumn
            // 
            this.menuColumn.Enabled = false;
            this.menuColumn.Name = "menuColumn";
            this.menuColumn.Size = new System.Drawing.Size(54, 20);
            this.menuColumn.Text = "Column";
            this.menuColumn.Visible = false;
            // 
            // menuTools
            // 
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLoadIntelli,
            this.menuFind,
            this.menuEnableAllMessages});
            this.menuTools.Enabled = false;
            this.menuTools.Name = "menuTools";
            this.menuTools.Size = new System.Drawing.Size(44, 20);
            this.menuTools.Text = "Tools";
            // 
            // menuLoadIntelli
            // 
            this.menuLoadIntelli.Image = ((System.Drawing.Image)(resources.GetObject("menuLoadIntelli.Image")));
            this.menuLoadIntelli.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuLoadIntelli.Name = "menuLoadIntelli";
            this.menuLoadIntelli.Size = new System.Drawing.Size(199, 22);
            this.menuLoadIntelli.Text = "Load Intelli-Edit Schema";
            this.menuLoadIntelli.Click += new System.EventHandler(this.menuLoadIntelli_Click);
            // 
            // menuFind
            // 
            this.menuFind.Image = ((System.Drawing.Image)(resources.GetObject("menuFind.Image")));
            this.menuFind.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuFind.Name = "menuFind";
            this.menuFind.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.menuFind.Size = new System.Drawing.Size(199, 22);
            this.menuFind.Text = "Find";
            this.menuFind.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // menuEnableAllMessages
            // 
            this.menuEnableAllMessages.Image = ((System.Drawing.Image)(resources.GetObject("menuEnableAllMessages.Image")));
            this.menuEnableAllMessages.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuEnableAllMessages.Name = "menuEnableAllMessages";
            this.menuEnableAllMessages.Size = new System.Drawing.Size(199, 22);
            this.menuEnableAllMessages.Text = "Enable All Messages";
            this.menuEnableAllMessages.Click += new System.EventHandler(this.menuEnableAllMessages_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpFile,
            this.menuAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(40, 20);
            this.menuHelp.Text = "Help";
            // 
            // menuHelpFile
            // 
            this.menuHelpFile.Image = ((System.Drawing.Image)(resources.GetObject("menuHelpFile.Image")));
            this.menuHelpFile.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuHelpFile.Name = "menuHelpFile";
            this.menuHelpFile.Size = new System.Drawing.Size(114, 22);
            this.menuHelpFile.Text = "Help";
            this.menuHelpFile.Click += new System.EventHandler(this.menuHelpFile_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.Image = ((System.Drawing.Image)(resources.GetObject("menuAbout.Image")));
            this.menuAbout.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(114, 22);
            this.menuAbout.Text = "About";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.statusStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusStrip.BackgroundImage")));
            this.statusStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 584);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(985, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(120, 16);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // statusLabel
            // 
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(38, 17);
            this.statusLabel.Text = "Ready";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.ForestGreen;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 49);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabChangeDb);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dataGridViewEa);
            this.splitContainer2.Panel2.Controls.Add(this.panelTop);
            this.splitContainer2.Size = new System.Drawing.Size(985, 535);
            this.splitContainer2.SplitterDistance = 187;
            this.splitContainer2.TabIndex = 2;
            // 
            // tabChangeDb
            // 
            this.tabChangeDb.Controls.Add(this.tabDB1);
            this.tabChangeDb.Controls.Add(this.tabDB2);
            this.tabChangeDb.Controls.Add(this.tabDB3);
            this.tabChangeDb.Controls.Add(this.tabDB4);
            this.tabChangeDb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabChangeDb.Location = new System.Drawing.Point(0, 0);
            this.tabChangeDb.Name = "tabChangeDb";
            this.tabChangeDb.SelectedIndex = 0;
            this.tabChangeDb.Size = new System.Drawing.Size(187, 535);
            this.tabChangeDb.TabIndex = 1;
            this.tabChangeDb.SelectedIndexChanged += new System.EventHandler(this.tabChangeDb_SelectedIndexChanged);
            // 
            // tabDB1
            // 
            this.tabDB1.Controls.Add(this.listBox1);
            this.tabDB1.Location = new System.Drawing.Point(4, 22);
            this.tabDB1.Name = "tabDB1";
            this.tabDB1.Padding = new System.Windows.Forms.Padding(3);
            this.tabDB1.Size = new System.Drawing.Size(179, 509);
            this.tabDB1.TabIndex = 0;
            this.tabDB1.Text = "DB 1";
            this.tabDB1.UseVisualStyleBackColor = true;
            // 
            // listBox1
            // 
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(3, 3);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(173, 496);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // tabDB2
            // 
            this.tabDB2.Controls.Add(this.listBox2);
            this.tabDB2.Location = new System.Drawing.Point(4, 22);
            this.tabDB2.Name = "tabDB2";
            this.tabDB2.Padding = new System.Windows.Forms.Padding(3);
            this.tabDB2.Size = new System.Drawing.Size(179, 509);
            this.tabDB2.TabIndex = 1;
            this.tabDB2.Text = "DB 2";
            this.tabDB2.UseVisualStyleBackColor = true;
            // 
            // listBox2
            // 
            this.listBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(3, 3);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(173, 496);
            this.listBox2.TabIndex = 1;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // tabDB3
            // 
            this.tabDB3.Controls.Add(this.listBox3);
            this.tabDB3.Location = new System.Drawing.Point(4, 22);
            this.tabDB3.Name = "tabDB3";
            this.tabDB3.Size = new System.Drawing.Size(179, 509);
            this.tabDB3.TabIndex = 2;
            this.tabDB3.Text = "DB 3";
            this.tabDB3.UseVisualStyleBackColor = true;
            // 
            // listBox3
            // 
            this.listBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Location = new System.Drawing.Point(0, 0);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(179, 509);
            this.listBox3.TabIndex = 1;
            this.listBox3.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectedIndexChanged);
            // 
            // tabDB4
            // 
            this.tabDB4.Controls.Add(this.listBox4);
            this.tabDB4.Location = new System.Drawing.Point(4, 22);
            this.tabDB4.Name = "tabDB4";
            this.tabDB4.Size = new System.Drawing.Size(179, 509);
            this.tabDB4.TabIndex = 3;
            this.tabDB4.Text = "DB 4";
            this.tabDB4.UseVisualStyleBackColor = true;
            // 
            // listBox4
            // 
            this.listBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox4.FormattingEnabled = true;
            this.listBox4.Location = new System.Drawing.Point(0, 0);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(179, 509);
            this.listBox4.TabIndex = 1;
            this.listBox4.SelectedIndexChanged += new System.EventHandler(this.listBox4_SelectedIndexChanged);
            // 
            // dataGridViewEa
            // 
            this.dataGridViewEa.AllowUserToAddRows = false;
            this.dataGridViewEa.AllowUserToDeleteRows = false;
            this.dataGridViewEa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEa.Location = new System.Drawing.Point(0, 26);
            this.dataGridViewEa.Name = "dataGridViewEa";
            this.dataGridViewEa.Size = new System.Drawing.Size(794, 509);
            this.dataGridViewEa.TabIndex = 1;
            this.dataGridViewEa.Enter += new System.EventHandler(this.dataGridViewEa_Enter);
            this.dataGridViewEa.CurrentCellChanged += new System.EventHandler(this.dataGridViewEa_CurrentCellChanged);
            // 
            // panelTop
            // 
            this.panelTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTop.BackgroundImage")));
            this.panelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTop.Controls.Add(this.textRecoverable);
            this.panelTop.Controls.Add(this.dateIntelliEa);
            this.panelTop.Controls.Add(this.comboIntelliEa);
            this.panelTop.Controls.Add(this.textTypeEa);
            this.panelTop.Controls.Add(this.labelMaxEa);
            this.panelTop.Controls.Add(this.numericMaxEa);
            this.panelTop.Controls.Add(this.numericMinEa);
            this.panelTop.Controls.Add(this.labelMinEa);
            this.panelTop.Controls.Add(this.comboSearchEa);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(794, 26);
            this.panelTop.TabIndex = 2;
            // 
            // textRecoverable
            // 
            this.textRecoverable.BackColor = System.Drawing.Color.White;
            this.textRecoverable.Dock = System.Windows.Forms.DockStyle.Right;
            this.textRecoverable.Location = new System.Drawing.Point(671, 0);
            this.textRecoverable.Name = "textRecoverable";
            this.textRecoverable.ReadOnly = true;
            this.textRecoverable.Size = new System.Drawing.Size(123, 20);
            this.textRecoverable.TabIndex = 20;
            // 
            // dateIntelliEa
            // 
            this.dateIntelliEa.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateIntelliEa.Location = new System.Drawing.Point(493, 3);
            this.dateIntelliEa.Name = "dateIntelliEa";
            this.dateIntelliEa.Size = new System.Drawing.Size(152, 20);
            this.dateIntelliEa.TabIndex = 18;
            this.dateIntelliEa.Value = new System.DateTime(1985, 1, 1, 0, 0, 0, 0);
            this.dateIntelliEa.Visible = false;
            this.dateIntelliEa.ValueChanged += new System.EventHandler(this.dateIntelliEa_ValueChanged);
            // 
            // comboIntelliEa
            // 
            this.comboIntelliEa.FormattingEnabled = true;
            this.comboIntelliEa.Location = new System.Drawing.Point(493, 2);
            this.comboIntelliEa.Name = "comboIntelliEa";
            this.comboIntelliEa.Size = new System.Drawing.Size(152, 21);
            this.comboIntelliEa.TabIndex = 17;
            this.comboIntelliEa.Visible = false;
            this.comboIntelliEa.SelectedIndexChanged += new System.EventHandler(this.comboIntelliEa_SelectedIndexChanged);
            // 
            // textTypeEa
            // 
            this.textTypeEa.BackColor = System.Drawing.Color.White;
            this.textTypeEa.Location = new System.Drawing.Point(160, 3);
            this.textTypeEa.Name = "textTypeEa";
            this.textTypeEa.ReadOnly = true;
            this.textTypeEa.Size = new System.Drawing.Size(81, 20);
            this.textTypeEa.TabIndex = 16;
            // 
            // labelMaxEa
            // 
            this.labelMaxEa.BackColor = System.Drawing.Color.Transparent;
            this.labelMaxEa.Location = new System.Drawing.Point(364, 5);
            this.labelMaxEa.Name = "labelMaxEa";
            this.labelMaxEa.Size = new System.Drawing.Size(32, 16);
            this.labelMaxEa.TabIndex = 15;
            this.labelMaxEa.Text = "max";
            this.labelMaxEa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericMaxEa
            // 
            this.numericMaxEa.BackColor = System.Drawing.Color.White;
            this.numericMaxEa.Enabled = false;
            this.numericMaxEa.Location = new System.Drawing.Point(399, 3);
            this.numericMaxEa.Name = "numericMaxEa";
            this.numericMaxEa.Size = new System.Drawing.Size(72, 20);
            this.numericMaxEa.TabIndex = 14;
            this.numericMaxEa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numericMinEa
            // 
            this.numericMinEa.BackColor = System.Drawing.Color.White;
            this.numericMinEa.Enabled = false;
            this.numericMinEa.Location = new System.Drawing.Point(277, 3);
            this.numericMinEa.Name = "numericMinEa";
            this.numericMinEa.Size = new System.Drawing.Size(72, 20);
            this.numericMinEa.TabIndex = 12;
            this.numericMinEa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelMinEa
            // 
            this.labelMinEa.BackColor = System.Drawing.Color.Transparent;
            this.labelMinEa.Location = new System.Drawing.Point(247, 5);
            this.labelMinEa.Name = "labelMinEa";
            this.labelMinEa.Size = new System.Drawing.Size(24, 16);
            this.labelMinEa.TabIndex = 13;
            this.labelMinEa.Text = "min";
            this.labelMinEa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboSearchEa
            // 
            this.comboSearchEa.FormattingEnabled = true;
            this.comboSearchEa.Location = new System.Drawing.Point(3, 2);
            this.comboSearchEa.Name = "comboSearchEa";
            this.comboSearchEa.Size = new System.Drawing.Size(152, 21);
            this.comboSearchEa.TabIndex = 11;
            this.comboSearchEa.SelectedIndexChanged += new System.EventHandler(this.comboSearchEa_SelectedIndexChanged);
            // 
            // toolStrip
            // 
            this.toolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip.BackgroundImage")));
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.Enabled = false;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonOpen,
            this.buttonSave,
            this.buttonClose,
            this.buttonRecover,
            this.toolStripSeparator3,
            this.buttonExportSingle,
            this.buttonImportSingle,
            this.buttonExportMulti,
            this.buttonImportMulti,
            this.toolStripSeparator1,
            this.buttonCopyRecord,
            this.buttonPasteRecord,
            this.buttonRecordcCount,
            this.toolStripSeparator2,
            this.buttonFind,
            this.textSearch,
            this.buttonFindExactly});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(985, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip";
            // 
            // buttonOpen
            // 
            this.buttonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonOpen.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpen.Image")));
            this.buttonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(23, 22);
            this.buttonOpen.ToolTipText = "Open";
            this.buttonOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSave.Enabled = false;
            this.buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonSave.Image")));
            this.buttonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(23, 22);
            this.buttonSave.ToolTipText = "Save";
            this.buttonSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Image")));
            this.buttonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(23, 22);
            this.buttonClose.ToolTipText = "Close";
            this.buttonClose.Click += new System.EventHandler(this.menuClose_Click);
            // 
            // buttonRecover
            // 
            this.buttonRecover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRecover.Image = ((System.Drawing.Image)(resources.GetObject("buttonRecover.Image")));
            this.buttonRecover.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRecover.Name = "buttonRecover";
            this.buttonRecover.Size = new System.Drawing.Size(23, 22);
            this.buttonRecover.Text = "toolStripButton1";
            this.buttonRecover.ToolTipText = "Recover File";
            this.buttonRecover.Visible = false;
            this.buttonRecover.Click += new System.EventHandler(this.buttonRecover_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonExportSingle
            // 
            this.buttonExportSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonExportSingle.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportSingle.Image")));
            this.buttonExportSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonExportSingle.Name = "buttonExportSingle";
            this.buttonExportSingle.Size = new System.Drawing.Size(23, 22);
            this.buttonExportSingle.ToolTipText = "Export Single Table";
            this.buttonExportSingle.Click += new System.EventHandler(this.menuExportCsv_Click);
            // 
            // buttonImportSingle
            // 
            this.buttonImportSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonImportSingle.Enabled = false;
            this.buttonImportSingle.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportSingle.Image")));
            this.buttonImportSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonImportSingle.Name = "buttonImportSingle";
            this.buttonImportSingle.Size = new System.Drawing.Size(23, 22);
            this.buttonImportSingle.ToolTipText = "Import Single Table";
            this.buttonImportSingle.Click += new System.EventHandler(this.menuImportCsv_Click);
            // 
            // buttonExportMulti
            // 
            this.buttonExportMulti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonExportMulti.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportMulti.Image")));
            this.buttonExportMulti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonExportMulti.Name = "buttonExportMulti";
            this.buttonExportMulti.Size = new System.Drawing.Size(23, 22);
            this.buttonExportMulti.ToolTipText = "Export All Tables";
            this.buttonExportMulti.Click += new System.EventHandler(this.menuExportAll_Click);
            // 
            // buttonImportMulti
            // 
            this.buttonImportMulti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonImportMulti.Enabled = false;
            this.buttonImportMulti.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportMulti.Image")));
            this.buttonImportMulti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonImportMulti.Name = "buttonImportMulti";
            this.buttonImportMulti.Size = new System.Drawing.Size(23, 22);
            this.buttonImportMulti.ToolTipText = "Import All Tables";
            this.buttonImportMulti.Click += new System.EventHandler(this.menuImportAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonCopyRecord
            // 
            this.buttonCopyRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCopyRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyRecord.Image")));
            this.buttonCopyRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCopyRecord.Name = "buttonCopyRecord";
            this.buttonCopyRecord.Size = new System.Drawing.Size(23, 22);
            this.buttonCopyRecord.ToolTipText = "Copy Record";
            this.buttonCopyRecord.Click += new System.EventHandler(this.menuCopy_Click);
            // 
            // buttonPasteRecord
            // 
            this.buttonPasteRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonPasteRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonPasteRecord.Image")));
            this.buttonPasteRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonPasteRecord.Name = "buttonPasteRecord";
            this.buttonPasteRecord.Size = new System.Drawing.Size(23, 22);
            this.buttonPasteRecord.ToolTipText = "Paste Record";
            this.buttonPasteRecord.Click += new System.EventHandler(this.menuPaste_Click);
            // 
            // buttonRecordcCount
            // 
            this.buttonRecordcCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRecordcCount.Image = ((System.Drawing.Image)(resources.GetObject("buttonRecordcCount.Image")));
            this.buttonRecordcCount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRecordcCount.Name = "buttonRecordcCount";
            this.buttonRecordcCount.Size = new System.Drawing.Size(23, 22);
            this.buttonRecordcCount.ToolTipText = "Count Records";
            this.buttonRecordcCount.Click += new System.EventHandler(this.menuCount_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonFind
            // 
            this.buttonFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonFind.Image = ((System.Drawing.Image)(resources.GetObject("buttonFind.Image")));
            this.buttonFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(23, 22);
            this.buttonFind.Text = "Find";
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // textSearch
            // 
            this.textSearch.Name = "textSearch";
            this.textSearch.Size = new System.Drawing.Size(200, 25);
            this.textSearch.ToolTipText = "Type in the text to search";
            this.textSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textSearch_KeyDown);
            // 
            // buttonFindExactly
            // 
            this.buttonFindExactly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonFindExactly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonFindExactly.Image = ((System.Drawing.Image)(resources.GetObject("buttonFindExactly.Image")));
            this.buttonFindExactly.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonFindExactly.Name = "buttonFindExactly";
            this.buttonFindExactly.Size = new System.Drawing.Size(23, 22);
            this.buttonFindExactly.Text = "Find Exactly";
            this.buttonFindExactly.Click += new System.EventHandler(this.buttonFindExactly_Click);
            // 
            // contextMenuCell
            // 
            this.contextMenuCell.Name = "contextMenuCell";
            this.contextMenuCell.Size = new System.Drawing.Size(61, 4);
            // 
            // openEAFileDialog
            // 
            this.openEAFileDialog.FileName = "openFileDialog1";
            // 
            // InternalMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(985, 606);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.Name = "InternalMaster";
            this.Text = "Internal Master 11";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InternalMaster_FormClosing);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tabChangeDb.ResumeLayout(false);
            this.tabDB1.ResumeLayout(false);
            this.tabDB2.ResumeLayout(false);
            this.tabDB3.ResumeLayout(false);
            this.tabDB4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEa)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxEa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinEa)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container for designer components that need disposing; Dispose frees it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuSave;
        private System.Windows.Forms.ToolStripMenuItem menuClose;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuTable;
        private System.Windows.Forms.ToolStripMenuItem menuExportCsv;
        private System.Windows.Forms.ToolStripMenuItem menuImportCsv;
        private System.Windows.Forms.ToolStripMenuItem menuExportAll;
        private System.Windows.Forms.ToolStripMenuItem menuImportAll;
        private System.Windows.Forms.ToolStripMenuItem menuRecord;
        private System.Windows.Forms.ToolStripMenuItem menuCopy;
        private System.Windows.Forms.ToolStripMenuItem menuReplace;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuCount;
        private System.Windows.Forms.ToolStripMenuItem menuColumn;
        private System.Windows.Forms.ToolStripMenuItem menuTools;
        private System.Windows.Forms.ToolStripMenuItem menuLoadIntelli;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuHelpFile;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        /// <summary>
        /// Lists the tables of the first database; listBox2 to listBox4 do the same for databases 2
        /// to 4.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        /// <summary>
        /// Bound to m_CurrentTableEa by ShowGridView; its current cell drives the column combo and
        /// the Intelli-Edit controls.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewEa;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripTextBox textSearch;
        private System.Windows.Forms.ToolStripButton buttonFindExactly;
        private System.Windows.Forms.ToolStripButton buttonFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton buttonExportSingle;
        private System.Windows.Forms.ToolStripButton buttonExportMulti;
        private System.Windows.Forms.ToolStripButton buttonImportSingle;
        private System.Windows.Forms.ToolStripButton buttonImportMulti;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton buttonCopyRecord;
        private System.Windows.Forms.ToolStripButton buttonPasteRecord;
        private System.Windows.Forms.ToolStripButton buttonRecordcCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripButton buttonOpen;
        private System.Windows.Forms.ToolStripButton buttonSave;
        private System.Windows.Forms.ToolStripButton buttonClose;
        private System.Windows.Forms.ToolStripMenuItem menuEnableAllMessages;
        /// <summary>
        /// Shared by BrowseXml, menuLoadIntelli_Click and menuImportCsv_Click, which each set their
        /// own folder, filter and title.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openXmlFileDialog;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.ContextMenuStrip contextMenuCell;
        private System.Windows.Forms.ToolStripMenuItem menuFind;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.TextBox textTypeEa;
        private System.Windows.Forms.Label labelMaxEa;
        /// <summary>
        /// Holds the shown integer column's upper bound; the ColumnChanging clamp reads it, with -1
        /// meaning no upper bound.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericMaxEa;
        /// <summary>
        /// Holds the shown integer column's lower bound; the clamp and the Intelli-Edit key lookups
        /// read it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericMinEa;
        private System.Windows.Forms.Label labelMinEa;
        /// <summary>
        /// Its selected index is the column ordinal used by the clamp, by FindNext and by
        /// UpdateColumnInfoEa.
        /// </summary>
        private System.Windows.Forms.ComboBox comboSearchEa;
        /// <summary>
        /// Date editor for Intelli-Edit columns that use it; its changes go through
        /// dateIntelliEa_ValueChanged.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateIntelliEa;
        /// <summary>
        /// Item picker for Intelli-Edit columns; a picked item's key is written into the current
        /// cell.
        /// </summary>
        private System.Windows.Forms.ComboBox comboIntelliEa;
        private System.Windows.Forms.ToolStripMenuItem menuRecover;
        private System.Windows.Forms.TextBox textRecoverable;
        private System.Windows.Forms.ToolStripButton buttonRecover;
        /// <summary>
        /// Replaced by a new dialog on each BrowseEA call.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openEAFileDialog;
        /// <summary>
        /// Its selected tab index is the database index shared with m_DataSetEa and the list boxes.
        /// </summary>
        private System.Windows.Forms.TabControl tabChangeDb;
        private System.Windows.Forms.TabPage tabDB1;
        private System.Windows.Forms.TabPage tabDB2;
        private System.Windows.Forms.TabPage tabDB3;
        private System.Windows.Forms.TabPage tabDB4;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.ListBox listBox4;
        #endregion
    }
    #endregion
}
