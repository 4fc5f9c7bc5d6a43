/*
 * Drives the editor form through its private controls to check the grid of one table: its rows and
 * column order, the column combo that shows a column's type and range, the clamping of integer
 * edits, and Find and Find Exactly. OpenTable gives each test a fresh copy of the save, opened
 * through the form, with a chosen database tab and table. Search and CurrentRow set the search
 * column and text and read the row that a find landed on. Each test disposes its form at the end.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Show a table, describe a column, edit a cell, find.
/// </summary>
public class GridTests {
    /// <summary>
    /// Sets the tab first and then the table index in that database's list: index 0 uses listBox1,
    /// and any other index uses listBox2.
    /// </summary>
    static InternalMaster.InternalMaster OpenTable(int database, int table) {
        var form = Ui.Open(Ui.CopySave());
        Ui.Get<TabControl>(form, "tabChangeDb").SelectedIndex = database;
        Ui.Get<ListBox>(form, database == 0 ? "listBox1" : "listBox2").SelectedIndex = table;
        return form;
    }

    [Fact]
    public void TableShowsItsRowsWithKeyColumnsFirstAndTabsSwitchDatabases() {
        var form = OpenTable(0, 0);
        var grid = Ui.Get<DataGridView>(form, "dataGridViewEa");
        // The first table of the first database is players, which has four rows in the save.
        Assert.Equal(4, grid.Rows.Count);
        Assert.Equal(1002, grid.Rows[1].Cells["playerid"].Value);
        // The key columns keep their order and come before preferredfoot, which SetDisplayIndex
        // never reaches.
        string[] keys = { "playerid", "firstnameid", "lastnameid", "commonnameid", "playerjerseynameid", "birthdate", "nationality", "height", "preferredfoot" };
        int[] shown = keys.Select(k => grid.Columns[k].DisplayIndex).ToArray();
        // If the display indexes taken in key order are already ascending, then sorting them
        // changes nothing.
        Assert.Equal(shown.OrderBy(i => i), shown);

        var tabs = Ui.Get<TabControl>(form, "tabChangeDb");
        tabs.SelectedIndex = 2;
        // The third database lists no tables, so the grid is left without a data source.
        Assert.Null(grid.DataSource);
        tabs.SelectedIndex = 1;
        Assert.Equal("career_users", ((DataTable)grid.DataSource).TableName);
        tabs.SelectedIndex = 0;
        Assert.Equal("players", ((DataTable)grid.DataSource).TableName);
        form.Dispose();
    }

    [Fact]
    public void ColumnComboDescribesTheColumnAndMovesTheCell() {
        var form = OpenTable(0, 0);
        var grid = Ui.Get<DataGridView>(form, "dataGridViewEa");
        var columns = Ui.Get<ComboBox>(form, "comboSearchEa");
        var type = Ui.Get<TextBox>(form, "textTypeEa");
        var min = Ui.Get<NumericUpDown>(form, "numericMinEa");
        var max = Ui.Get<NumericUpDown>(form, "numericMaxEa");
        // A cell on row 2 is chosen first so that the next step can show that picking a column
        // keeps the row and changes only the column.
        grid.CurrentCell = grid.Rows[2].Cells["height"];

        columns.SelectedIndex = 0;
        Assert.Equal("overallrating", grid.Columns[grid.CurrentCell.ColumnIndex].Name);
        Assert.Equal(2, grid.CurrentCell.RowIndex);
        Assert.Equal("Integer", type.Text);
        // The values are, in order: the minimum box's value and maximum, then the maximum box's
        // value, minimum and maximum.
        Assert.Equal(new decimal[] { 0, 0, 99, 64, 127 }, new[] { min.Value, min.Maximum, max.Value, max.Minimum, max.Maximum });
        Assert.True(max.Visible);

        // Moving to a cell describes its column too.
        grid.CurrentCell = grid.Rows[0].Cells["preferredfoot"];
        Assert.Equal(new decimal[] { 1, 2, 2, 2 }, new[] { min.Value, max.Value, max.Minimum, max.Maximum });
        form.Dispose();
    }

    [Fact]
    public void StringAndDecimalColumnsHideTheRange() {
        var form = OpenTable(1, 0);
        var grid = Ui.Get<DataGridView>(form, "dataGridViewEa");
        var type = Ui.Get<TextBox>(form, "textTypeEa");
        foreach (var column in new[] { "firstname", "surname", "wage", "userid", "lastlogin" }) {
            // Each pass starts from the integer userid cell, so every column is described right
            // after an integer one.
            grid.CurrentCell = grid.Rows[0].Cells["userid"];
            grid.CurrentCell = grid.Rows[0].Cells[column];
            // Only wage is Decimal and only userid is Integer. The range boxes show for userid
            // alone.
            Assert.Equal(column == "wage" ? "Decimal" : column == "userid" ? "Integer" : "String", type.Text);
            Assert.Equal(column == "userid", Ui.Get<NumericUpDown>(form, "numericMaxEa").Visible);
        }
        // A string typed after an integer column is kept.
        grid.CurrentCell = grid.Rows[0].Cells["firstname"];
        grid.CurrentCell.Value = "Jo";
        Assert.Equal("Jo", ((DataTable)grid.DataSource).Rows[0]["firstname"]);
        form.Dispose();
    }

    [Fact]
    public void IntegerOutsideTheRangeBecomesTheBound() {
        var form = OpenTable(0, 0);
        var grid = Ui.Get<DataGridView>(form, "dataGridViewEa");
        grid.CurrentCell = grid.Rows[0].Cells["height"];
        grid.CurrentCell.Value = 250;
        // The values trace the height range as 150 to 210: 250 clamps to 210, 100 clamps to 150,
        // and 177 stays as it is.
        Assert.Equal(210, grid.CurrentCell.Value);
        grid.CurrentCell.Value = 100;
        Assert.Equal(150, grid.CurrentCell.Value);
        grid.CurrentCell.Value = 177;
        Assert.Equal(177, grid.CurrentCell.Value);
        form.Dispose();
    }

    /// <summary>
    /// Only fills in the search column and the text. The search itself runs on a button, a menu
    /// item or Enter.
    /// </summary>
    static void Search(InternalMaster.InternalMaster form, string column, string text) {
        Ui.Get<ComboBox>(form, "comboSearchEa").SelectedItem = column;
        Ui.Get<ToolStripTextBox>(form, "textSearch").Text = text;
    }

    static int CurrentRow(InternalMaster.InternalMaster form) {
        return Ui.Get<DataGridView>(form, "dataGridViewEa").CurrentCell.RowIndex;
    }

    [Fact]
    public void FindIgnoresCaseWrapsAndChecksTheCurrentRowLast() {
        var form = OpenTable(0, 1);
        Assert.Equal(200, Ui.Get<ToolStripTextBox>(form, "textSearch").Width);
        // Team rows are Northbridge FC, Riverside United and Eastport Athletic, and all three
        // contain an "r". From row 0 the find goes to 1, then 2, then wraps to 0, so the current
        // row is checked last.
        Search(form, "teamname", "R");
        Ui.Click(form, "buttonFind");
        Assert.Equal(1, CurrentRow(form));
        Ui.Click(form, "menuFind");
        Assert.Equal(2, CurrentRow(form));
        // Enter is sent by calling the private key handler through reflection, with a null sender.
        typeof(InternalMaster.InternalMaster).GetMethod("textSearch_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(form, new object[] { null, new KeyEventArgs(Keys.Enter) });
        Assert.Equal(0, CurrentRow(form));

        Search(form, "teamname", "eastport");
        Ui.Click(form, "buttonFind");
        // With no answers, Answer fails if any dialog opens. The only match is the current row,
        // checked last, so the find stays on row 2 without a message.
        Ui.Answer(() => Ui.Click(form, "buttonFind"));
        Assert.Equal(2, CurrentRow(form));
        form.Dispose();
    }

    [Fact]
    public void FindExactlyNeedsTheWholeValue() {
        var form = OpenTable(0, 1);
        // A part of the value gives Not found and the current row does not move.
        Search(form, "teamname", "riverside");
        Ui.Answer(() => Ui.Click(form, "buttonFindExactly"), Ui.Press("OK", "Not found"));
        Assert.Equal(0, CurrentRow(form));
        // The whole value in other letter case still matches row 1, so Find Exactly needs the
        // whole value but ignores case.
        Search(form, "teamname", "RIVERSIDE UNITED");
        Ui.Click(form, "buttonFindExactly");
        Assert.Equal(1, CurrentRow(form));
        form.Dispose();
    }

    [Fact]
    public void FindWithoutTextOrRowsTellsWhy() {
        var form = OpenTable(0, 1);
        Search(form, "teamname", "");
        Ui.Answer(() => Ui.Click(form, "buttonFind"), Ui.Press("OK", "Type the text to search"));
        ((DataTable)Ui.Get<DataGridView>(form, "dataGridViewEa").DataSource).Rows.Clear();
        Search(form, "teamname", "x");
        Ui.Answer(() => Ui.Click(form, "buttonFind"), Ui.Press("OK", "No record available in this table"));
        form.Dispose();
    }
}
