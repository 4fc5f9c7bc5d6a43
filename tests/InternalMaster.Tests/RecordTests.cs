/*
 * Checks the record commands on the teams table: copy, paste, replace, delete, count and export to
 * text. OpenTeams opens a fresh save and shows teams, whose rows are Northbridge FC, Riverside
 * United and Eastport Athletic. Select clears the grid's selection and then selects the given
 * rows, or none when no rows are given. Names reads teamname from the bound table in row order, so
 * that appends and removals can be compared as lists.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Copy, paste, replace, delete, count and export records.
/// </summary>
public class RecordTests {
    static InternalMaster.InternalMaster OpenTeams() {
        var form = Ui.Open(Ui.CopySave());
        Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 1;
        return form;
    }

    static DataGridView Select(InternalMaster.InternalMaster form, params int[] rows) {
        var grid = Ui.Get<DataGridView>(form, "dataGridViewEa");
        // Clears first so that only the given rows are selected.
        grid.ClearSelection();
        foreach (int row in rows) grid.Rows[row].Selected = true;
        return grid;
    }

    static string[] Names(InternalMaster.InternalMaster form) {
        return ((DataTable)Ui.Get<DataGridView>(form, "dataGridViewEa").DataSource).Rows.Cast<DataRow>().Select(r => (string)r["teamname"]).ToArray();
    }

    [Fact]
    public void CopyAndPasteAppendsTheCopies() {
        var form = OpenTeams();
        // The range of the integer column picked in the combo applies to that column alone.
        Ui.Get<ComboBox>(form, "comboSearchEa").SelectedItem = "domesticprestige";
        Select(form, 1);
        Ui.Click(form, "menuCopy");
        Ui.Click(form, "buttonPasteRecord");
        Ui.Click(form, "buttonPasteRecord");
        // Each paste appends the copied row at the end, so two pastes give two more Riverside
        // United rows.
        Assert.Equal(new[] { "Northbridge FC", "Riverside United", "Eastport Athletic", "Riverside United", "Riverside United" }, Names(form));
        Assert.Equal(8000000, ((DataTable)Ui.Get<DataGridView>(form, "dataGridViewEa").DataSource).Rows[4]["transferbudget"]);
        form.Dispose();
    }

    [Fact]
    public void PasteNeedsCopiesOfTheSameTable() {
        var form = OpenTeams();
        // A paste before any copy gives a message and adds nothing.
        Ui.Answer(() => Ui.Click(form, "buttonPasteRecord"), Ui.Press("OK", "Copy some records first"));
        Select(form, 0);
        Ui.Click(form, "buttonCopyRecord");
        Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 2;
        // Copies from teams are refused on teamplayerlinks, which keeps its four rows.
        Ui.Answer(() => Ui.Click(form, "buttonPasteRecord"), Ui.Press("OK", "another table"));
        Assert.Equal(4, Ui.Get<DataGridView>(form, "dataGridViewEa").Rows.Count);
        form.Dispose();
    }

    [Fact]
    public void ReplaceDeletesTheSelectionAndAppendsTheCopies() {
        var form = OpenTeams();
        Select(form, 0);
        Ui.Click(form, "menuCopy");
        Select(form);
        Ui.Answer(() => Ui.Click(form, "menuReplace"), Ui.Press("OK", "Select the records first"));
        Select(form, 1, 2);
        // One row was copied and two are selected, so the counts differ and the replace is
        // refused, leaving three rows.
        Ui.Answer(() => Ui.Click(form, "menuReplace"), Ui.Press("OK", "number of selected records differs"));
        Assert.Equal(3, Names(form).Length);

        Select(form, 1);
        Ui.Click(form, "menuReplace");
        // Replacing row 1 removes Riverside United and appends the copy of Northbridge FC at the
        // end, not in its place.
        Assert.Equal(new[] { "Northbridge FC", "Eastport Athletic", "Northbridge FC" }, Names(form));
        form.Dispose();
    }

    [Fact]
    public void DeleteRemovesTheSelectedRowsAndCountTellsTheRest() {
        var form = OpenTeams();
        Ui.Answer(() => Ui.Click(form, "menuDelete"), Ui.Press("OK", "Select the records first"));
        Select(form, 0, 2);
        Ui.Click(form, "menuDelete");
        Assert.Equal(new[] { "Riverside United" }, Names(form));
        // After rows 0 and 2 are removed, the count reports the single row that is left.
        Ui.Answer(() => Ui.Click(form, "buttonRecordcCount"), Ui.Press("OK", "Record counter = 1"));
        form.Dispose();
    }

    [Fact]
    public void ExportSingleWritesUtf16TabSeparatedTextWithEscapes() {
        var form = Ui.Open(Ui.CopySave());
        // Before a table is chosen, Export Single does nothing.
        Ui.Answer(() => Ui.Click(form, "buttonExportSingle"));
        Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 1;
        ((DataTable)Ui.Get<DataGridView>(form, "dataGridViewEa").DataSource).Rows[0]["teamname"] = "A\tB\nC\rD";
        string fileName = Path.Combine(Ui.StandIn, Guid.NewGuid().ToString("N") + ".txt");
        Ui.Answer(() => Ui.Click(form, "menuExportCsv"), Ui.Pick(fileName));

        byte[] bytes = File.ReadAllBytes(fileName);
        // 0xFF 0xFE is the byte order mark of little-endian UTF-16, which Encoding.Unicode decodes
        // below.
        Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2));
        // A header with the column names, then one line per row, with tab-separated fields and
        // CRLF at the end of each line.
        Assert.Equal("teamname\tteamid\ttransferbudget\tdomesticprestige\r\n"
            + "A\\tB\\nC\\rD\t1\t25000000\t15\r\n"
            + "Riverside United\t5\t8000000\t9\r\n"
            + "Eastport Athletic\t9\t1500000\t4\r\n", Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2));
        form.Dispose();
    }
}
