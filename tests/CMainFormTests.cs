/*
 * Exercises the main form end to end on the shared UI thread. Browsing the tree fills the file
 * grid, and the grid's double click, Delete key, rename menu and mouse presses act on real files.
 * Protected On* handlers are called by reflection, and file-system effects are checked after the
 * form is disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ファイル検索専科.Tests
{
    public class CMainFormTests : TempDirTest
    {
        private static void WithMainForm(Action<CMainForm, TreeView, CDataGridViewEx> Test)
        {
            Ui.Run(() =>
            {
                using (var Form = new CMainForm())
                {
                    Form.Show();
                    Test(Form, Ui.Find<TreeView>(Form, "TV_フォルダ"), Ui.Find<CDataGridViewEx>(Form, "DGV_ファイル"));
                }
            });
        }

        // Expands the tree from the drive down to Folder, as a user would, and selects it.
        private static TreeNode SelectFolder(TreeView TV, string Folder)
        {
            string Root = Path.GetPathRoot(Folder);
            // Drive nodes carry their drive string as Tag, so the root from GetPathRoot must match
            // one exactly.
            TreeNode Node = TV.Nodes[0].Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == Root);
            // Each path segment costs one expansion: Expand lets BeforeExpand fill the children,
            // then the child whose text equals the segment is taken. A trailing separator in
            // Folder would give an empty segment and fail Single.
            foreach (string Name in Folder.Substring(Root.Length).Split(Path.DirectorySeparatorChar))
            {
                Node.Expand();
                Node = Node.Nodes.Cast<TreeNode>().Single(n => n.Text == Name);
            }
            // Setting SelectedNode raises AfterSelect, which stores the folder and refills the
            // grid.
            TV.SelectedNode = Node;
            return Node;
        }

        private static string[] Cells(DataGridView Grid, string Column)
        {
            // Values are sorted as strings, so in the size column "1KB" orders before "3B".
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Column].Value.ToString()).OrderBy(v => v).ToArray();
        }

        private static void SelectRows(DataGridView Grid, params string[] Names)
        {
            foreach (DataGridViewRow Row in Grid.Rows) Row.Selected = Names.Contains(Row.Cells["C_ファイル名"].Value);
        }

        [Fact]
        public void Browse_ListsTheFolderFilesWithSizes_AndNothingForAFolderThatCannotBeListed()
        {
            string A = Ui.MakeFile(Dir, "a.txt", 3);
            // 1500 bytes is expected as "1KB" and 3 bytes as "3B", unlike the KB-only sizes in the
            // search results.
            string B = Ui.MakeFile(Dir, "b.bin", 1500);
            Ui.MakeFile(Dir, "sub/c.txt", 1);
            Directory.CreateDirectory(Path.Combine(Dir, "gone"));
            WithMainForm((Form, TV, Grid) =>
            {
                TreeNode Node = SelectFolder(TV, Dir);
                Assert.Equal(new[] { A, B }, Cells(Grid, "C_FullName"));
                Assert.Equal(new[] { "a.txt", "b.bin" }, Cells(Grid, "C_ファイル名"));
                Assert.Equal(new[] { "1KB", "3B" }, Cells(Grid, "C_Size"));

                // The gone folder is expanded into the tree before it is deleted, so its node
                // still exists when it is selected.
                Node.Expand();
                Directory.Delete(Path.Combine(Dir, "gone"));
                TV.SelectedNode = Node.Nodes.Cast<TreeNode>().Single(n => n.Text == "gone");
                Assert.Empty(Grid.Rows);
            });
        }

        [Fact]
        public void DoubleClick_OpensTheFile()
        {
            string Marker = Path.Combine(Dir, "opened");
            Ui.MakeScript(Dir, "open.sh", "echo ok > '" + Marker + "'");
            WithMainForm((Form, TV, Grid) =>
            {
                SelectFolder(TV, Dir);
                SelectRows(Grid, "open.sh");
                // A two-click left press at (5,5) on column 1, row 0, given to the same handler
                // that the grid's own double click would call.
                var Press = new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0);
                Ui.Raise(Grid, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(1, 0, 5, 5, Press));
                Ui.WaitFor(() => File.Exists(Marker));
            });
        }

        [Fact]
        public void DeleteKey_RemovesTheSelectedFilesAndTheirRows()
        {
            Ui.MakeFile(Dir, "a.txt", 1);
            string B = Ui.MakeFile(Dir, "b.txt", 1);
            Ui.MakeFile(Dir, "c.txt", 1);
            WithMainForm((Form, TV, Grid) =>
            {
                SelectFolder(TV, Dir);
                Grid.Focus();
                Ui.WaitFor(() => Grid.Focused);
                SelectRows(Grid, "a.txt", "c.txt");
                Ui.Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "b.txt" }, Cells(Grid, "C_ファイル名"));
            });
            Assert.Equal(new[] { B }, Directory.GetFiles(Dir));
        }

        [Fact]
        public void Rename_ThroughTheContextMenu_BothCellsFollow()
        {
            string Old = Ui.MakeFile(Dir, "old.txt", 1);
            string New = Path.Combine(Dir, "new.txt");
            WithMainForm((Form, TV, Grid) =>
            {
                SelectFolder(TV, Dir);
                SelectRows(Grid, "old.txt");
                // Answer is armed before the menu click because the rename dialog is modal; its
                // timer fires inside the dialog's loop and fills in the new name.
                Ui.Answer<CNameChgDlg>(Dlg =>
                {
                    Ui.Find<TextBox>(Dlg, "TB_FileName").Text = "new.txt";
                    Ui.Find<Button>(Dlg, "B_OK").PerformClick();
                });
                Grid.ContextMenuStrip.Items["TSMI_名前変更"].PerformClick();
                Assert.Equal(new[] { New }, Cells(Grid, "C_FullName"));
                Assert.Equal(new[] { "new.txt" }, Cells(Grid, "C_ファイル名"));
            });
            Assert.False(File.Exists(Old));
            Assert.True(File.Exists(New));
        }

        [Fact]
        public void APress_ClearsTheOtherViewsSelection()
        {
            Ui.MakeFile(Dir, "a.txt", 1);
            WithMainForm((Form, TV, Grid) =>
            {
                SelectFolder(TV, Dir);
                SelectRows(Grid, "a.txt");
                // A press in the grid is expected to clear the tree's selection, as SelectOffReq
                // does.
                Ui.Raise(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Null(TV.SelectedNode);

                // A press in the tree runs TV_フォルダ_MouseDown, which deselects the grid rows
                // through FileSelectOff.
                Ui.Raise(TV, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Empty(Grid.SelectedRows);
            });
        }

        [Fact]
        public void Search_OpensWithTheSelectedFolder_OrEveryDriveForMyComputer()
        {
            string[] Drives = Directory.GetLogicalDrives();
            WithMainForm((Form, TV, Grid) =>
            {
                string Shown = null;
                Action Search = () =>
                {
                    Ui.Answer<CFileSearch>(Dlg =>
                    {
                        Shown = Ui.Find<TextBox>(Dlg, "TB_SearchFolder").Text;
                        Ui.Find<Button>(Dlg, "B_OK").PerformClick();
                    });
                    Form.MainMenuStrip.Items["TSMI_ファイル検索"].PerformClick();
                };

                // The folder stays chosen after a press in the list clears the tree's selection.
                SelectFolder(TV, Dir);
                ((IFileView)Form).SelectOffReq();
                Search();
                Assert.Equal(Dir, Shown);

                // Selecting the root stores a null folder, so the search opens with every logical
                // drive.
                TV.SelectedNode = TV.Nodes[0];
                Search();
                // With a single drive the dialog shows that drive's path, as for any one start
                // folder; with several it shows the root label.
                Assert.Equal(Drives.Length == 1 ? Drives[0] : "マイコンピュータ", Shown);
            });
        }
    }
}
