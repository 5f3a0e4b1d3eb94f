/*
 * Searches for files whose names contain the entered text, walking each start folder and all its
 * subfolders, and lists matches as they are found. The search button copies the start folders into
 * DirList and runs DoWork on a thread-pool thread. DoWork takes folders from the front of that
 * list and appends their subfolders to the back, so the walk goes breadth-first. Matches travel
 * through a Progress object created on the UI thread, which runs ShowProgress there. The stop
 * button only sets StopReq, which DoWork reads once per folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DllShare;
using static DllShare.CFunction;
using Microsoft.VisualBasic.FileIO;

namespace ファイル検索専科
{
    public partial class CFileSearch : Form
    {

        /// <summary>
        /// Starts as an empty list, so with no start folders a search finishes at once with no
        /// results.
        /// </summary>
        private List<string> InitDirList = new List<string>();
        private List<string> DirList;
        private CTreeViewData TreeViewData;
        private bool StopReq = false;
        private string SearchString;
        private Size OldClientSize;

        public CFileSearch(List<string> _DirList, CTreeViewData _TreeViewData)
        {
            InitializeComponent();
            TreeViewData = _TreeViewData;
            if (_DirList.Count > 0)
            {
                // Holds the caller's list itself; B_検索_Click copies it into DirList, so the walk's
                // removals never shrink it.
                InitDirList = _DirList;
                if (InitDirList.Count == 1)
                {
                    TB_SearchFolder.Text = InitDirList[0];
                }
                else
                {
                    TB_SearchFolder.Text = "マイコンピュータ";
                }
            }
        }

        private void CFileSearch_Load(object sender, EventArgs e)
        {
            OldClientSize = ClientSize;
        }

        private async void B_検索_Click(object sender, EventArgs e)
        {
            DGV_ファイル.Rows.Clear();
            StopReq = false;
            // Builds a wildcard pattern for Directory.GetFiles: typing abc gives *abc*, which
            // matches any name containing abc.
            SearchString = "*" + TB_SearchString.Text + "*";
            // Search and close stay disabled until the worker ends, so a second search cannot
            // start while DirList is in use.
            B_OK.Enabled = B_検索.Enabled = false;
            B_中止.Enabled = true;


            DirList = new List<string>();

            foreach (string Name in InitDirList) DirList.Add(Name);

            var progress = new Progress<string[]>(ShowProgress);

            await Task.Run(() => DoWork(progress));

            B_OK.Enabled = B_検索.Enabled = true;
            B_中止.Enabled = false;
        }

        private void DoWork(IProgress<string[]> progress)
        {
            while (DirList.Count > 0)
            {
                // Stopping takes effect only between folders and keeps the rows already found.
                if (StopReq) return;


                string CurDir = DirList[0];
                DirList.RemoveAt(0);

                // A skipped folder never has its subfolders queued, so its whole subtree is left
                // out.
                if (CFile.CheckRecycle(CurDir)) continue;


                // A folder whose subfolders cannot be listed still has its own files searched
                // below.
                try
                {
                    DirList.AddRange(Directory.EnumerateDirectories(CurDir));
                }
                catch
                {

                }

                try
                {
                    // Matches only files directly in CurDir; deeper files are reached through the
                    // queued subfolders. A batch is reported only when a folder has matches.
                    string[] Files = Directory.GetFiles(CurDir, SearchString);
                    if (Files.Length > 0)
                    {
                        progress.Report(Files);

                    }
                }
                catch
                {

                }
            }
        }

        void ShowProgress(string[] FileNames)
        {
            //最終行を表示しているか
            bool bkVisible = true;
            // Auto-follow: results keep scrolling only if the current cell is on the last row, or
            // the grid is empty. With 5 rows and the current cell on index 4, the view follows; on
            // index 2, it stays put.
            if (DGV_ファイル.Rows.Count >= 1) bkVisible = (DGV_ファイル.CurrentCellAddress.Y == DGV_ファイル.Rows.Count - 1);


            foreach (string sFile in FileNames)
            {
                var FI = new FileInfo(sFile);

                DGV_ファイル.Rows.Add(
                    sFile,
                    FI.Name,
                    FI.DirectoryName,
                    ObjectToString(FI.Length / 1000) + "KB"
                    );

            }

            // Cells[1] is the name column; column 0 is hidden, and a hidden cell cannot be made
            // current.
            if (bkVisible && DGV_ファイル.Rows.Count >= 1) DGV_ファイル.CurrentCell = DGV_ファイル.Rows[DGV_ファイル.Rows.Count - 1].Cells[1];

        }

        private void B_中止_Click(object sender, EventArgs e)
        {
            StopReq = true;
        }

        //選択1件チェック
        bool Select1Check()
        {
            if (DGV_ファイル.SelectedRows.Count == 1) return true;

            if (DGV_ファイル.SelectedRows.Count == 0)
            {
                MessageBox.Show("ファイルを選択して下さい。");
            }
            else
            {
                MessageBox.Show("複数のファイルが選択されています。");
            }

            return false;
        }

        private void TSMI_ファイルの場所を開く_Click(object sender, EventArgs e)
        {
            OpenFolder();
        }
        private void OpenFolder()
        {
            if (Select1Check())
            {
                string sFullname = DGV_ファイル.SelectedRows[0].Cells["C_FullName"].Value.ToString();

                try
                {
                    // The path is quoted so that paths with spaces reach Explorer's /select switch
                    // as one argument.
                    Process.Start("EXPLORER.EXE", "/select,\"" + sFullname + "\"");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void TSMI_ファイルを開く_Click(object sender, EventArgs e)
        {
            OpenFile();
        }
        private void OpenFile()
        {
            if (Select1Check())
            {
                string sFullname = DGV_ファイル.SelectedRows[0].Cells["C_FullName"].Value.ToString();

                try
                {
                    // Any failure to start the file is reported with the same no-application
                    // message, whatever its cause.
                    Process.Start(sFullname);
                }
                catch
                {
                    MessageBox.Show("このファイルを開くアプリケーションが見つかりません。");
                }
            }
        }

        private void TSMI_削除_Click(object sender, EventArgs e)
        {
            DeleteContent();
        }
        private void DeleteContent()
        {
            if (DGV_ファイル.SelectedRows.Count < 1) return;

            var DelList = new List<DataGridViewRow>();

            foreach (DataGridViewRow aRow in DGV_ファイル.SelectedRows)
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

            // Rows are removed only after the loop, so that the selection being enumerated is not
            // changed while the loop runs.
            foreach (DataGridViewRow aRow in DelList) DGV_ファイル.Rows.Remove(aRow);
        }

        private void DGV_ファイル_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    DGV_ファイル.CurrentCell = DGV_ファイル.Rows[e.RowIndex].Cells["C_ファイル名"];
                }
            }


        }

        private void DGV_ファイル_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            OpenFile();
        }

        private void CFileSearch_Resize(object sender, EventArgs e)
        {
            // The grid grows and shrinks by the same amount as the window, so its margins stay
            // fixed; resizes before Load sets OldClientSize (font scaling in InitializeComponent,
            // which scales the grid too) are left alone.
            if (OldClientSize.IsEmpty) return;
            // Example: growing from 903×701 to 1003×751 gives a Diff of (100, 50), so the grid
            // goes from 879×630 to 979×680.
            var Diff = ClientSize - OldClientSize;
            DGV_ファイル.Size += Diff;
            // The baseline moves to the new size, so each resize applies only the change since the
            // previous one.
            OldClientSize = ClientSize;
        }
    }
}
