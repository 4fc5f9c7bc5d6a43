using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Lays out the FIFA 12 stand-in once, makes a fresh copy of its save for each test, and answers
/// the dialogs that the form's handlers open, as a user would.
/// </summary>
static class Ui {
    public static readonly string StandIn = Path.Combine(Path.GetTempPath(), "im12-tests-" + Process.GetCurrentProcess().Id);
    public static readonly string LaunchDir = Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Ui).Assembly.Location);

    static Ui() {
        string script = Path.Combine(LaunchDir, "..", "..", "..", "..", "..", "stubs", "fifa12.py");
        Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + StandIn + "\"") { UseShellExecute = false }).WaitForExit();
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(StandIn, "registry"));
    }

    public static string Meta {
        get { return Path.Combine(StandIn, "FIFA 12", "Game", "data", "db", "fifa_ng_db-meta.xml"); }
    }

    /// <summary>A fresh copy of the stand-in save.</summary>
    public static string CopySave() {
        string fileName = Path.Combine(StandIn, "Career" + Guid.NewGuid().ToString("N"));
        File.Copy(Path.Combine(StandIn, "Career01"), fileName);
        return fileName;
    }

    /// <summary>
    /// Runs action, answering each dialog it opens with the next of answers, in order. A dialog
    /// left over, or still open after 20 seconds, is closed so that no test hangs.
    /// </summary>
    public static void Answer(Action action, params Action<Form>[] answers) {
        int next = 0;
        Form answered = null;
        Stopwatch clock = Stopwatch.StartNew();
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null || dialog == answered) return;
            // A dialog form may be shown again once hidden, as the message dialog is.
            answered = dialog;
            dialog.VisibleChanged += delegate { answered = null; };
            if (next < answers.Length && clock.ElapsedMilliseconds < 20000) {
                answers[next++](dialog);
            }
            else {
                next = answers.Length + 1;
                dialog.DialogResult = DialogResult.Cancel;
            }
        };
        timer.Start();
        try {
            action();
        }
        finally {
            timer.Dispose();
        }
        Assert.Equal(answers.Length, next);
    }

    /// <summary>Presses the button of the message dialog, checking that its text holds text.</summary>
    public static Action<Form> Press(string button, string text = "") {
        return dialog => {
            Assert.Contains(text, string.Join("\n", Controls(dialog).OfType<Label>().Select(l => l.Text)));
            Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        };
    }

    /// <summary>Types fileName into a file dialog and presses its Open or Save button.</summary>
    public static Action<Form> Pick(string fileName) {
        return dialog => {
            Controls(dialog).OfType<ComboBox>().First(c => c.Focused || c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
        };
    }

    public static System.Collections.Generic.IEnumerable<Control> Controls(Control parent) {
        foreach (Control c in parent.Controls) {
            yield return c;
            foreach (Control d in Controls(c)) yield return d;
        }
    }

    /// <summary>A private field of the form, such as a control or a menu item.</summary>
    public static T Get<T>(object form, string name) {
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    public static void Click(object form, string item) {
        Get<ToolStripItem>(form, item).PerformClick();
    }

    /// <summary>A form started with the stand-in install, its save opened through File > Open.</summary>
    public static InternalMaster.InternalMaster Open(string save) {
        InternalMaster.InternalMaster form = new InternalMaster.InternalMaster(null);
        form.Show();
        Answer(() => Click(form, "menuOpen"), Pick(Meta), Pick(save));
        return form;
    }
}
