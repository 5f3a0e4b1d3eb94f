/*
 * Shows the files of one directory in a three-column grid and carries out file actions for a
 * parent view. Setup must run first, because ViewFiles reads the directory from TreeViewData and
 * the mouse handlers call into ParentView. Each row keeps the file's full path in the hidden
 * C_FullName column. Every action reads that path rather than the visible name: delete, rename,
 * double-click and the selection queries. Selection checks report problems in a message box and
 * return false, so callers only need to test the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DllShare;
using static DllShare.CFunction;
using static DllShare.CFile;
using Microsoft.VisualBasic.FileIO;

namespace ファイル検索専科
{
    public partial class CDataGridViewEx : DataGridView
    {

        private IFileView ParentView;
        private CTreeViewData TreeViewData;

        public CDataGridViewEx()
        {
            InitializeComponent();

            var dataGridViewCellStyle1 = new DataGridViewCellStyle();

            // The columns are built here, after InitializeComponent, in the order full path, name,
            // size. ViewFiles passes its values to Rows.Add in that same order.
            this.C_FullName = new DataGridViewTextBoxColumn();
            this.C_ファイル名 = new DataGridViewTextBoxColumn();
            this.C_Size = new DataGridViewTextBoxColumn();
            this.Columns.AddRange(new DataGridViewColumn[] {
            this.C_FullName,
            this.C_ファイル名,
            this.C_Size});
            // 
            // C_FullName
            // 
            this.C_FullName.HeaderText = "";
            this.C_FullName.Name = "C_FullName";
            this.C_FullName.ReadOnly = true;
            // Hidden so users see only name and size, while actions still find the path by looking
            // up the column name.
            this.C_FullName.Visible = false;
            // 
            // C_ファイル名
            // 
            this.C_ファイル名.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.C_ファイル名.HeaderText = "名前";
            this.C_ファイル名.Name = "C_ファイル名";
            this.C_ファイル名.ReadOnly = true;
            // 
            // C_Size
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.C_Size.DefaultCellStyle = dataGridViewCellStyle1;
            this.C_Size.HeaderText = "サイズ";
            this.C_Size.Name = "C_Size";
            this.C_Size.ReadOnly = true;
            this.C_Size.Width = 60;

        }

        public void Setup(IFileView _Parent, CTreeViewData _TreeViewData)
        {
            ParentView = _Parent;
            TreeViewData = _TreeViewData;

        }
        public void ViewFiles()
        {
            // The old cursor is saved so it can be restored after the try block, whether or not
            // the listing fails.
            var dCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            Rows.Clear();

            // Any failure ends the listing silently, such as an unreadable directory or a file
            // that disappears before its length is read. Rows added before the failure stay in the
            // grid.
            try
            {
                //選択したディレクトリのファイルを表示
                IEnumerable<string> Files = Directory.EnumerateFiles(TreeViewData.SelectDirFullPath);

                foreach (string sFile in Files)
                {
                    FileInfo fi1 = new FileInfo(sFile);
                    Rows.Add(
                        sFile,
                        fi1.Name,
                        GetSizeString(fi1.Length));
                }
                // Clears the current cell so that no row shows as current after the refill.
                CurrentCell = null;

            }
            catch
            {

            }

            Cursor.Current = dCursor;
        }


        //選択1件チェック
        public bool Select1Check()
        {
            if (SelectedRows.Count == 1) return true;
            if (SelectedRows.Count == 0)
            {
                MessageBox.Show("ファイルを選択して下さい。");
            }
            else
            {
                MessageBox.Show("複数のファイルが選択されています。");
            }
            return false;
        }

        //選択nチェック
        public bool SelectNCheck()
        {
            // Zero selected rows are refused. Exactly one row asks whether to continue, and only
            // Yes goes on. Two or more rows pass without a prompt.
            if (SelectedRows.Count < 1)
            {
                MessageBox.Show("ファイルを選択して下さい。");
                return false;
            }

            if (SelectedRows.Count == 1)
            {
                var res = MessageBox.Show("ファイルが1つしか選択しか選択されていません。処理を続けますか?", "複数ファイル選択確認",
                    MessageBoxButtons.YesNo);

                if (res != DialogResult.Yes) return false;
            }

            return true;


        }

        //選択されたファイル名を取得
        public string GetSelectFileName()
        {
            string ret = null;
            if (SelectedRows.Count >= 1)
            {
                // With several rows selected, the path comes from SelectedRows[0], which is not
                // necessarily the topmost row. A null result means nothing is selected.
                ret = SelectedRows[0].Cells["C_FullName"].Value.ToString();
            }
            return ret;
        }

        //削除
        public void DeleteContent()
        {
            // A call made while another control holds focus deletes nothing, even if rows here are
            // still selected.
            if (!this.Focused) return;  //フォーカスがない場合

            if (SelectedRows.Count < 1) return;

            // Each file is sent to the Recycle Bin on its own; one failure does not stop the rest,
            // and only the rows of the files actually deleted leave the grid.
            var DelList = new List<DataGridViewRow>();

            foreach (DataGridViewRow aRow in SelectedRows)
            {
                string sFile = aRow.Cells["C_FullName"].Value.ToString();
                try
                {
                    FileSystem.DeleteFile(sFile, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                    DelList.Add(aRow);
                }
                catch
                {

                }
            }

            // Rows are removed only after the loop, because removing them inside it would change
            // the selection being enumerated.
            foreach (DataGridViewRow aRow in DelList) Rows.Remove(aRow);
        }


        //ファイル名変更
        public void NameChangeReq()
        {
            // Unlike Select1Check, a wrong selection count returns silently with no message.
            if (SelectedRows.Count != 1) return;

            DataGridViewRow aRow = SelectedRows[0];
            string sFullName = aRow.Cells["C_FullName"].Value.ToString();
            using (CNameChgDlg dlg = new CNameChgDlg(sFullName))
            {
                // On OK only the path and name cells take the dialog's new values. The size cell
                // keeps its old text.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    aRow.Cells["C_FullName"].Value = dlg.NewFullName;
                    aRow.Cells["C_ファイル名"].Value = dlg.NewName;
                }
            }
        }

        private void CDataGridViewEx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                DeleteContent();
            }
        }

        //フォーカスが変わる時
        private void CDataGridViewEx_MouseDown(object sender, MouseEventArgs e)
        {
            // Fires for a press anywhere on the grid, including the empty space below the rows,
            // not only on cells.
            ParentView.SelectOffReq();
        }

        private void CDataGridViewEx_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // A right click makes the clicked row current before any context menu shows,
                    // so menu actions apply to the row under the pointer. Header clicks have
                    // RowIndex -1 and are skipped.
                    CurrentCell = Rows[e.RowIndex].Cells["C_ファイル名"];
                }
            }
            DlgSelect = true;
        }

        private void CDataGridViewEx_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // With zero or several selected rows, Select1Check shows its message and the parent is
            // not called.
            if (Select1Check())
            {
                string sFileName = SelectedRows[0].Cells["C_FullName"].Value.ToString();
                ParentView.FileDoubleClick(sFileName);
            }

        }

        public void FileSelectOff()
        {
            foreach (DataGridViewRow aRow in SelectedRows)
            {
                aRow.Selected = false;
            }
        }
    }
}
