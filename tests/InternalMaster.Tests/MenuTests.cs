using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Exit, enable all messages, about.
/// </summary>
public class MenuTests {
    /// <summary>
    /// Under Mono, Application.Exit posts a quit message to the first thread that showed a form,
    /// this one, and the next modal loop here takes it. A dialog of the test's own takes it
    /// instead, so that the dialogs of later tests stay open.
    /// </summary>
    static void TakeQuitMessage() {
        using (Form form = new Form())
        using (Timer timer = new Timer()) {
            timer.Interval = 3000;
            timer.Tick += delegate { form.Close(); };
            timer.Start();
            form.ShowDialog();
        }
    }

    [Fact]
    public void ExitAsksOnlyWhenASaveIsOpenAndCancelKeepsRunning() {
        var form = Ui.Open(Ui.CopySave());
        Ui.Answer(() => Ui.Click(form, "menuExit"), Ui.Press("Cancel", "save the changes"));
        Assert.Contains(form, Application.OpenForms.Cast<Form>());
        Ui.Answer(() => Ui.Click(form, "menuExit"), Ui.Press("No"));
        Assert.DoesNotContain(form, Application.OpenForms.Cast<Form>());
        TakeQuitMessage();

        form = new InternalMaster.InternalMaster(null);
        form.Show();
        Ui.Answer(() => Ui.Click(form, "menuExit"));
        Assert.DoesNotContain(form, Application.OpenForms.Cast<Form>());
        TakeQuitMessage();
    }

    [Fact]
    public void EnableAllMessagesShowsATurnedOffMessageAgain() {
        var form = Ui.Open(Ui.CopySave());
        Ui.Get<ListBox>(form, "listBox1").SelectedIndex = 0;
        Ui.Answer(() => Ui.Click(form, "menuCount"), dialog => {
            Ui.Controls(dialog).OfType<CheckBox>().Single(c => c.Text == "Do not show this message again").Checked = true;
            Ui.Press("OK", "Record counter = 4")(dialog);
        });
        Ui.Answer(() => Ui.Click(form, "menuCount"));
        Ui.Click(form, "menuEnableAllMessages");
        Ui.Answer(() => Ui.Click(form, "menuCount"), Ui.Press("OK", "Record counter = 4"));
        form.Dispose();
    }

    [Fact]
    public void AboutShowsProductAndRelease() {
        var form = new InternalMaster.InternalMaster(null);
        Ui.Answer(() => Ui.Click(form, "menuAbout"), Ui.Press("OK", "Internal Master 12\nBeta 1"));
        form.Dispose();
    }
}
