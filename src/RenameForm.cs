/*
 * Dialog that collects a new chest name and closes with OK only when the name passes its checks.
 * The caller sets OldName, NewName and ExistingNames before ShowDialog and reads NewName
 * afterwards; Cancel closes through the button's designer-set DialogResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SharedChests
{
    public partial class RenameForm : Form
    {
        public RenameForm()
        {
            InitializeComponent();
        }

        public string NewName
        {
            get { return _txtNewName.Text; }
            set { _txtNewName.Text = value; }
        }

        public string OldName
        {
            get { return _lblOldName.Text; }
            set { _lblOldName.Text = value; }
        }

        public IEnumerable<string> ExistingNames { get; set; }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in this order, and each failure shows its message and keeps the dialog
            // open.
            if (string.IsNullOrWhiteSpace(NewName))
            {
                MessageBox.Show(this, Properties.Resources.NameBlankMessage, Properties.Resources.ErrorPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var invalidChars = Path.GetInvalidFileNameChars();
            if (NewName.IndexOfAny(invalidChars) >= 0)
            {
                // The message lists only the printable invalid characters, dropping control
                // characters that could not be shown.
                var invalidRealChars = invalidChars.Where(x => char.GetUnicodeCategory(x) != System.Globalization.UnicodeCategory.Control).ToArray();
                MessageBox.Show(this, string.Format(Properties.Resources.NameInvalidCharsMessage, new string(invalidRealChars)), Properties.Resources.ErrorPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A null ExistingNames blocks every name; the match is exact and case-sensitive.
            if (ExistingNames == null || ExistingNames.Contains(NewName))
            {
                MessageBox.Show(this, Properties.Resources.NameExistingMessage, Properties.Resources.ErrorPromptTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
