/*
 * Checks the Intelli-Edit editors that a schema file puts over grid cells, Export All of the
 * database on the shown tab, and the Help menu. OpenWithSchema opens a fresh save and loads a
 * schema through menuLoadIntelli, answering the file dialog with the given path or with
 * IntelliEdit.xml in the launch folder. MoveTo sets the grid's current cell, and the form then
 * shows a combo, a date picker or neither for that column. ExportAll exports into a new empty
 * folder and returns what was written there.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FifaLibrary;
using Xunit;

/// <summary>
/// Intelli-Edit, Export All of the shown database, and Help.
/// </summary>
public class IntelliEditTests {
    static InternalMaster.InternalMaster OpenWithSchema(string schema = null) {
        var form = Ui.Open(Ui.CopySave());
        // A null schema means the IntelliEdit.xml next to the test assembly.
        Ui.Answer(() => Ui.Click(form, "menuLoadIntelli"), Ui.Pick(schema ?? Path.Combine(Ui.LaunchDir, "IntelliEdit.xml")));
        return form;
    }

    static DataGridViewCell MoveTo(InternalMaster.InternalMaster form, int row, string column) {
        var grid = Ui.Get<DataGridView>(form, "dataGridViewEa");
        grid.CurrentCell = grid.Rows[row].Cells[column];
        return grid.CurrentCell;
    }

    [Fact]
    public void CrossTableListsTeamNamesAndPickingWritesTheKey() {
        var form = OpenWithSchema();
        // Index 2 in the first database is teamplayerlinks.
        Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 2;
        var cell = MoveTo(form, 3, "teamid");
        var combo = Ui.Get<ComboBox>(form, "comboIntelliEa");
        Assert.True(combo.Visible);
        Assert.Equal(new object[] { "Northbridge FC", "Riverside United", "Eastport Athletic" }, combo.Items.Cast<object>());
        Assert.Equal("Eastport Athletic", combo.SelectedItem);

        combo.SelectedIndex = 1;
        // Riverside United is the second team and its teamid is 5. The combo writes the key, not
        // the list index 1.
        Assert.Equal(5, cell.Value);
        MoveTo(form, 0, "teamid");
        Assert.Equal("Northbridge FC", combo.SelectedItem);
        MoveTo(form, 0, "jerseynumber");
        // No editor is set for jerseynumber, so the combo hides.
        Assert.False(combo.Visible);
        form.Dispose();
    }

    [Fact]
    public void DomainOfThreeItemsOnIntegerColumnWritesRangeLowPlusIndex() {
        string schema = Path.Combine(Ui.StandIn, "heights.xml");
        // Maps players.height to a three-item domain list.
        File.WriteAllText(schema, "<IntelliEdit><UseDomain><Table>players</Table><Column>height</Column><Domain>height</Domain></UseDomain>"
            + "<DomainList><Name>height</Name><Count>3</Count><Item0>lowest</Item0><Item1>second</Item1><Item2>third</Item2></DomainList></IntelliEdit>");
        var form = OpenWithSchema(schema);
        Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 0;
        var cell = MoveTo(form, 1, "height");
        var combo = Ui.Get<ComboBox>(form, "comboIntelliEa");
        Assert.Equal(new object[] { "lowest", "second", "third" }, combo.Items.Cast<object>());
        combo.SelectedIndex = 2;
        // Height runs from 150, so the item at index 2 writes 150 + 2 = 152.
        Assert.Equal(152, cell.Value);
        form.Dispose();
    }

    [Fact]
    public void DatePickerShowsAndWritesTheDayNumber() {
        var form = OpenWithSchema();
        Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 0;
        var cell = MoveTo(form, 0, "birthdate");
        var date = Ui.Get<DateTimePicker>(form, "dateIntelliEa");
        Assert.True(date.Visible);
        Assert.Equal(new DateTime(1985, 5, 17), date.Value.Date);
        date.Value = new DateTime(1986, 2, 3);
        // The cell holds a day number, and the picker writes FifaUtil.ConvertFromDate of the
        // chosen date.
        Assert.Equal(FifaUtil.ConvertFromDate(new DateTime(1986, 2, 3)), cell.Value);
        form.Dispose();
    }

    [Fact]
    public void DatePickerKeepsTheLowTenBitsOfAShiftedDayNumber() {
        var form = OpenWithSchema();
        Ui.Get<TabControl>(form, "tabChangeDb").SelectedIndex = 1;
        var cell = MoveTo(form, 0, "lastlogin");
        var date = Ui.Get<DateTimePicker>(form, "dateIntelliEa");
        Assert.Equal(new DateTime(2011, 9, 30), date.Value.Date);
        date.Value = new DateTime(2012, 1, 1);
        // Here the day number sits above ten low bits, so the cell is day × 1024 + 5. Picking a
        // new date replaces only the day and keeps the 5.
        Assert.Equal(FifaUtil.ConvertFromDate(new DateTime(2012, 1, 1)) * 1024 + 5, cell.Value);
        form.Dispose();
    }

    [Fact]
    public void ExportAllWritesTheTablesOfTheShownDatabase() {
        string save = Ui.CopySave();
        var form = Ui.Open(save);
        var tabs = Ui.Get<TabControl>(form, "tabChangeDb");
        tabs.SelectedIndex = 1;
        string[] files = ExportAll(form);
        Assert.Equal(new[] { "career_users.txt" }, files.Select(Path.GetFileName));
        // Export All on tab 1 writes one file for career_users, the only table of that database,
        // and the first line is its header.
        Assert.StartsWith("userid\tfirstname\tsurname", File.ReadAllLines(files[0])[0]);

        // A save opened again after Close shows, and exports, the database of its tab.
        Ui.Answer(() => Ui.Click(form, "menuClose"), Ui.Press("No"));
        // Open is answered with the meta XML and then the save file, the same as Ui.Open.
        Ui.Answer(() => Ui.Click(form, "menuOpen"), Ui.Pick(Ui.Meta), Ui.Pick(save));
        Assert.Equal(0, tabs.SelectedIndex);
        Assert.Contains("players.txt", ExportAll(form).Select(Path.GetFileName));
        form.Dispose();
    }

    static string[] ExportAll(InternalMaster.InternalMaster form) {
        // A new empty folder per call, so the returned files are exactly those this export wrote.
        string folder = Path.Combine(Ui.StandIn, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Ui.Get<FolderBrowserDialog>(form, "folderBrowser").SelectedPath = folder;
        // The folder is set on the browser beforehand, and the single dialog that the export opens
        // is answered with OK.
        Ui.Answer(() => Ui.Click(form, "buttonExportMulti"), Ui.Press("OK"));
        return Directory.GetFiles(folder);
    }

    [Fact]
    public void HelpOpensThePageOfTheLaunchFolder() {
        string log = Path.Combine(Ui.StandIn, "help.log");
        Environment.SetEnvironmentVariable("HELP_VIEWER_LOG", log);
        // Both variables point the form at a stub viewer script, which records the page it is
        // given in the log file.
        Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(Ui.LaunchDir, "..", "..", "..", "..", "..", "stubs", "help-viewer.sh"));
        var form = new InternalMaster.InternalMaster(null);
        Ui.Click(form, "menuHelpFile");
        // Waits up to 100 × 50 ms, about 5 seconds, for the stub to write its log.
        for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(50);
        Assert.EndsWith("/InternalMaster.htm", File.ReadAllText(log).Trim());
        form.Dispose();
    }
}
