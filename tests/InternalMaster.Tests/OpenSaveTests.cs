using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FifaLibrary;
using Xunit;

/// <summary>
/// Start, start with no install, open a save, close with or without saving.
/// </summary>
public class OpenSaveTests {
    static DataSet[] Reopen(string save) {
        // The progress bar is a new one that is attached to no form.
        return new CareerFile(save, Ui.Meta, new ToolStripProgressBar()).ConvertToDataSet();
    }

    [Fact]
    public void StartEnablesOnlyOpen() {
        var form = new InternalMaster.InternalMaster(null);
        Assert.True(Ui.Get<ToolStripItem>(form, "menuOpen").Enabled);
        Assert.True(Ui.Get<ToolStripItem>(form, "buttonOpen").Enabled);
        Assert.False(Ui.Get<ToolStripItem>(form, "menuClose").Enabled);
        Assert.False(Ui.Get<ToolStripItem>(form, "menuRecord").Enabled);
        Assert.False(Ui.Get<ToolStripItem>(form, "buttonFind").Enabled);
        // Before a save is open, Open is enabled, and Close, Record and Find are disabled.
        Assert.Equal("Ready", Ui.Get<ToolStripItem>(form, "statusLabel").Text);
        form.Dispose();
    }

    [Fact]
    public void StartWithoutInstallShowsMessage10004() {
        string key = Path.Combine(Ui.StandIn, "registry", "LocalMachine", "software", "ea sports", "fifa 12");
        // Moving this folder hides the install key from the registry that Ui points Mono at.
        Directory.Move(key, key + " moved");
        InternalMaster.InternalMaster form = null;
        try {
            // The constructor runs inside Answer because it shows the message while building, and
            // the lambda sets form.
            Ui.Answer(() => form = new InternalMaster.InternalMaster(null), Ui.Press("OK", "No FIFA installation"));
        }
        finally {
            // Restores the key even if the constructor or an answer fails, so that later tests
            // still find the install.
            Directory.Move(key + " moved", key);
        }
        Assert.False(Ui.Get<ToolStrip>(form, "toolStrip").Enabled);
        // With the toolbar disabled, About still answers.
        Ui.Answer(() => Ui.Click(form, "menuAbout"), Ui.Press("OK", "Internal Master 12\nBeta 1"));
        form.Dispose();
    }

    [Fact]
    public void OpenListsTablesOfEachDatabase() {
        var form = Ui.Open(Ui.CopySave());
        // Each database fills its own list, and the third database lists no tables.
        Assert.Equal(new object[] { "players", "teams", "teamplayerlinks" }, Ui.Get<ListBox>(form, "listBox1").Items.Cast<object>());
        Assert.Equal(new object[] { "career_users" }, Ui.Get<ListBox>(form, "listBox2").Items.Cast<object>());
        Assert.Empty(Ui.Get<ListBox>(form, "listBox3").Items);
        Assert.StartsWith("Career", form.Text);
        Assert.EndsWith(" - Internal Master 12", form.Text);
        Assert.False(Ui.Get<ToolStripItem>(form, "menuOpen").Enabled);
        Assert.True(Ui.Get<ToolStripItem>(form, "menuClose").Enabled);
        Assert.True(Ui.Get<ToolStripItem>(form, "buttonCopyRecord").Enabled);

        // The form's private array holds one DataSet per database, in tab order.
        DataSet[] dataSets = Ui.Get<DataSet[]>(form, "m_DataSetEa");
        DataRow player = dataSets[0].Tables["players"].Rows[2];
        // Birthdate is stored as a day number, so the expected row converts the date the same way.
        Assert.Equal(new object[] { 64, 1, 1003, 13, 23, 31, 31, FifaUtil.ConvertFromDate(new System.DateTime(1994, 11, 30)), 14, 190 }, player.ItemArray);
        Assert.Equal("Riverside United", dataSets[0].Tables["teams"].Rows[1]["teamname"]);
        DataRow user = dataSets[1].Tables["career_users"].Rows[1];
        // Take(5) compares only the first five fields. The surname checks that non-ASCII letters
        // survive loading.
        Assert.Equal(new object[] { 2, "Sam", "\u00d6zt\u00fcrk", 9, 980.25f }, user.ItemArray.Take(5));
        form.Dispose();
    }

    /// <summary>
    /// The language database's XML lists none of the save's tables, so they keep their short
    /// names, and an integer field's range is 0 to 2^depth - 1.
    /// </summary>
    [Fact]
    public void TablesTheXmlDoesNotListKeepTheirShortNames() {
        var form = new InternalMaster.InternalMaster(null);
        form.Show();
        string xml = Path.Combine(Ui.StandIn, "FIFA 12", "Game", "data", "loc", "eng_us-meta.xml");
        // Opening with the language XML instead of the database meta leaves the tables without
        // long names.
        Ui.Answer(() => Ui.Click(form, "menuOpen"), Ui.Pick(xml), Ui.Pick(Ui.CopySave()));
        Assert.Equal(new object[] { "plyr", "team", "tpli" }, Ui.Get<ListBox>(form, "listBox1").Items.Cast<object>());
        Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 0;
        Assert.Equal("ovrr", Ui.Get<ComboBox>(form, "comboSearchEa").Text);
        // 127 = 2^7 − 1, the range for a 7-bit field.
        Assert.Equal(127, Ui.Get<NumericUpDown>(form, "numericMaxEa").Value);
        form.Dispose();
    }

    [Fact]
    public void TextLongerThanItsFieldIsCutOnSave() {
        string save = Ui.CopySave();
        var form = Ui.Open(save);
        // A 29-character name goes in through the form's own data set.
        Ui.Get<DataSet[]>(form, "m_DataSetEa")[0].Tables["teams"].Rows[2]["teamname"] = "Eastport Athletic Reserves FC";
        Ui.Answer(() => Ui.Click(form, "menuClose"), Ui.Press("Yes"));
        // The field keeps 24 characters, so "Reserves FC" is cut to "Reserv".
        Assert.Equal("Eastport Athletic Reserv", Reopen(save)[0].Tables["teams"].Rows[2]["teamname"]);
        form.Dispose();
    }

    [Fact]
    public void CloseYesWritesTheSaveAndKeepsTheOldAsBak() {
        string save = Ui.CopySave();
        byte[] old = File.ReadAllBytes(save);
        var form = Ui.Open(save);
        Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 0;
        var grid = Ui.Get<DataGridView>(form, "dataGridViewEa");
        grid.CurrentCell = grid.Rows[1].Cells["overallrating"];
        // The edit goes through the grid cell, so it reaches the table the form writes on close.
        grid.CurrentCell.Value = 90;

        Ui.Answer(() => Ui.Click(form, "buttonClose"), Ui.Press("Yes", "save the changes"));

        // The .bak holds the save exactly as it was before the write.
        Assert.Equal(old, File.ReadAllBytes(save + ".bak"));
        Assert.Equal(90, Reopen(save)[0].Tables["players"].Rows[1]["overallrating"]);
        Assert.Equal("Internal Master 12", form.Text);
        Assert.True(Ui.Get<ToolStripItem>(form, "menuOpen").Enabled);
        // After the close the form is back to its start state: plain title, Open enabled and the
        // table list empty.
        Assert.Empty(Ui.Get<ListBox>(form, "listBox1").Items);
        form.Dispose();
    }

    /// <summary>
    /// The stand-in's own encoder made the save, so a save written back unchanged must match it
    /// byte for byte: every field type, the string blocks, lengths, offsets, CRCs and the bytes
    /// around the databases.
    /// </summary>
    [Fact]
    public void CloseYesWithoutChangesWritesTheSameBytes() {
        string save = Ui.CopySave();
        byte[] old = File.ReadAllBytes(save);
        var form = Ui.Open(save);
        Ui.Answer(() => Ui.Click(form, "menuClose"), Ui.Press("Yes"));
        Assert.Equal(old, File.ReadAllBytes(save));
        form.Dispose();
    }

    [Fact]
    public void CloseCancelStaysOpenAndNoClosesWithoutSaving() {
        string save = Ui.CopySave();
        var form = Ui.Open(save);
        Ui.Get<DataSet[]>(form, "m_DataSetEa")[0].Tables["teams"].Rows[0]["teamname"] = "Changed";

        // Cancel leaves the save open, with the title and Close unchanged.
        Ui.Answer(() => Ui.Click(form, "menuClose"), Ui.Press("Cancel"));
        Assert.EndsWith(" - Internal Master 12", form.Text);
        Assert.True(Ui.Get<ToolStripItem>(form, "menuClose").Enabled);

        // No closes the save without writing, so no .bak appears and the old team name is still in
        // the file.
        Ui.Answer(() => Ui.Click(form, "menuClose"), Ui.Press("No"));
        Assert.Equal("Internal Master 12", form.Text);
        Assert.False(File.Exists(save + ".bak"));
        Assert.Equal("Northbridge FC", Reopen(save)[0].Tables["teams"].Rows[0]["teamname"]);
        form.Dispose();
    }
}
