/*
 * A fixed-size dialog, centred on the screen and kept out of the taskbar, that shows two labels
 * and an OK button. labelProduct and labelRelease are public, so callers set their text before
 * showing it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FifaControls {
    #region AboutForm
    /// <summary>
    /// The About box: product name, release and an OK button.
    /// </summary>
    public class AboutForm : Form {
        public Label labelProduct = new Label();
        public Label labelRelease = new Label();
        private Button buttonOk = new Button();

        public AboutForm() {
            Text = "About";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 110);

            labelProduct.SetBounds(12, 12, 236, 22);
            // The bold font is built from the form's own Font, so it keeps the form's face and
            // size.
            labelProduct.Font = new Font(Font, FontStyle.Bold);
            labelRelease.SetBounds(12, 38, 236, 22);
            buttonOk.SetBounds(173, 74, 75, 25);
            buttonOk.Text = "OK";
            // This DialogResult closes a ShowDialog call with OK, and AcceptButton lets Enter do
            // the same.
            buttonOk.DialogResult = DialogResult.OK;
            AcceptButton = buttonOk;
            Controls.AddRange(new Control[] { labelProduct, labelRelease, buttonOk });
        }
    }
    #endregion
}
