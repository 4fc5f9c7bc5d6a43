using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FifaControls {
    #region UserMessage
    /// <summary>
    /// The program's message box. Each message has an id, a text and its buttons, and the user
    /// may turn a message off with "Do not show this message again". A message turned off is not
    /// shown and answers OK.
    /// </summary>
    public class UserMessage : Form {
        private Label labelText = new Label();
        private CheckBox checkDoNotShow = new CheckBox();
        private FlowLayoutPanel panelButtons = new FlowLayoutPanel();
        private List<int> m_DisabledIds = new List<int>();
        private bool m_Enabled = true;

        public UserMessage() {
            Text = "Internal Master 12";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 130);

            labelText.SetBounds(12, 12, 356, 52);
            checkDoNotShow.SetBounds(12, 66, 356, 22);
            checkDoNotShow.Text = "Do not show this message again";
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 36;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            Controls.AddRange(new Control[] { labelText, checkDoNotShow, panelButtons });
        }

        public DialogResult ShowMessage(int id) {
            return ShowMessage(id, null);
        }

        /// <summary>
        /// Shows message id, with text where the message takes one, and returns the button
        /// pressed. Message 1 asks Yes, No or Cancel; the others have OK.
        /// </summary>
        public DialogResult ShowMessage(int id, string text) {
            if (!m_Enabled || m_DisabledIds.Contains(id)) return DialogResult.OK;

            labelText.Text = GetText(id, text);
            panelButtons.Controls.Clear();
            if (id == 1) {
                AddButton("Cancel", DialogResult.Cancel);
                AddButton("No", DialogResult.No);
                AddButton("Yes", DialogResult.Yes);
            }
            else {
                AddButton("OK", DialogResult.OK);
            }
            checkDoNotShow.Checked = false;

            DialogResult result = ShowDialog();
            if (checkDoNotShow.Checked) m_DisabledIds.Add(id);
            return result;
        }

        /// <summary>
        /// true turns every message back on; false turns every message off.
        /// </summary>
        public void EnableMessages(bool enable) {
            m_Enabled = enable;
            if (enable) m_DisabledIds.Clear();
        }

        private void AddButton(string text, DialogResult result) {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            panelButtons.Controls.Add(button);
        }

        private static string GetText(int id, string text) {
            switch (id) {
                case 1: return "Do you want to save the changes to the file?";
                case 1013: return "Type the text to search and choose the column to search in.";
                case 5045: return "Select the records first.";
                case 5046: return "There are no copied records. Copy some records first.";
                case 5047: return "The copied records come from another table.";
                case 10004: return "No FIFA installation was found.";
                case 10018: return "The number of selected records differs from the number of copied records.";
                default: return text;
            }
        }
    }
    #endregion
}
