/*
 * Modal dialog that renames one file in place: it takes the file's full path, offers the bare name
 * for editing, and on OK publishes the new name and full path for the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace ファイル検索専科
{
    public partial class CNameChgDlg : Form
    {
        private string FullName;
        public string NewName;
        public string NewFullName;

        public CNameChgDlg(string _FullName)
        {
            InitializeComponent();
            FullName = _FullName;
            TB_FileName.Text = Path.GetFileName(FullName);
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // The dialog closes only when the rename succeeds; on failure it stays open with the file unchanged.
            try
            {
                // NewName and NewFullName are set only after RenameFile returns, so they stay null
                // if the dialog is cancelled without a successful rename.
                FileSystem.RenameFile(FullName, TB_FileName.Text);
                NewName = TB_FileName.Text;
                NewFullName = Path.Combine(Path.GetDirectoryName(FullName), NewName);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
