/*
 * Drives the search dialog on the shared UI thread against a temporary folder tree. The tests
 * check which rows a search yields, the context-menu actions on those rows, and how the grid keeps
 * its margins on resize. Files are built first, and all control access happens inside the
 * WithSearch callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ファイル検索専科.Tests
{
    public class CFileSearchTests : TempDirTest
    {
        /// <summary>
        /// Show rather than ShowDialog keeps the test body in control, and the using block disposes
        /// the dialog before Ui.Run returns.
        /// </summary>
        private static void WithSearch(List<string> Dirs, Action<CFileSearch, DataGridView> Test)
        {
            Ui.Run(() =>
            {
                using (var Dlg = new CFileSearch(Dirs, new CTreeViewData()))
                {
                    Dlg.Show();
                    Test(Dlg, Ui.Find<DataGridView>(Dlg, "DGV_ファイル"));
                }
            });
        }

        private static void Search(CFileSearch Dlg, string Text)
        {
            Ui.Find<TextBox>(Dlg, "TB_SearchString").Text = Text;
            var B_検索 = Ui.Find<Button>(Dlg, "B_検索");
            B_検索.PerformClick();
            // The button coming back to Enabled is taken as the end of the search walk.
            Ui.WaitFor(() => B_検索.Enabled);
            // A walk that ends before its await re-enables the button at once, its rows still queued behind it.
            bool Flushed = false;
            // Posting to the UI context queues a marker behind any rows already posted, so once it
            // runs those rows are in the grid.
            SynchronizationContext.Current.Post(_ => Flushed = true, null);
            Ui.WaitFor(() => Flushed);
        }

        private static string[] Rows(DataGridView Grid)
        {
            return Grid.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells["C_FullName"].Value, r.Cells["C_Dir"].Value, r.Cells["C_Size"].Value))
                .OrderBy(v => v).ToArray();
        }

        private static void ClickMenu(DataGridView Grid, string Item)
        {
            Grid.ContextMenuStrip.Items[Item].PerformClick();
        }

        [Fact]
        public void Search_FindsNamesContainingTheText_AtEveryDepth_SkippingTheRecycleBin()
        {
            // The expected sizes are whole kilobytes: 2500 bytes gives "2KB" and the 10-byte file
            // below "0KB", unlike GetSizeString's "10B".
            string Top = Ui.MakeFile(Dir, "a_hit.txt", 2500);
            string Deep = Ui.MakeFile(Dir, "x/y/hit_deep.bin", 10);
            Ui.MakeFile(Dir, "x/miss.txt", 10);
            // Two recycle-bin folders, one at the top and one nested in mixed case, hold matching
            // names that must not reach the results.
            Ui.MakeFile(Dir, "$RECYCLE.BIN/hit_recycled.txt", 10);
            Ui.MakeFile(Dir, "x/$Recycle.Bin/z/hit_recycled.txt", 10);
            WithSearch(new List<string> { Dir }, (Dlg, Grid) =>
            {
                Assert.Equal(Dir, Ui.Find<TextBox>(Dlg, "TB_SearchFolder").Text);
                Search(Dlg, "hit");
                Assert.Equal(new[] { Top + "|" + Dir + "|2KB", Deep + "|" + Path.GetDirectoryName(Deep) + "|0KB" }, Rows(Grid));
            });
        }

        [Fact]
        public void Search_InTwoStartFolders_ShowsMyComputer_AndSearchesBoth()
        {
            string One = Ui.MakeFile(Dir, "1/hit.txt", 1);
            string Two = Ui.MakeFile(Dir, "2/hit.txt", 1);
            WithSearch(new List<string> { Path.Combine(Dir, "1"), Path.Combine(Dir, "2") }, (Dlg, Grid) =>
            {
                // With more than one start folder, the folder box shows the root label instead of
                // a path.
                Assert.Equal("マイコンピュータ", Ui.Find<TextBox>(Dlg, "TB_SearchFolder").Text);
                Search(Dlg, "hit");
                Assert.Equal(new[] { One, Two }, Rows(Grid).Select(r => r.Split('|')[0]));
            });
        }

        [Fact]
        public void Search_WithNoStartFolders_FindsNothing()
        {
            WithSearch(new List<string>(), (Dlg, Grid) =>
            {
                Search(Dlg, "");
                Assert.Empty(Grid.Rows);
            });
        }

        [Fact]
        public void Menu_OpensTheFoundFile_AndItsLocationInExplorer()
        {
            string Opened = Path.Combine(Dir, "opened");
            string Explorer = Path.Combine(Dir, "explorer");
            // The found file is an executable shell script, so opening it leaves the Opened marker
            // as proof that it ran.
            Ui.MakeScript(Dir, "found/open_me.sh", "echo ok > '" + Opened + "'");
            // A fake EXPLORER.EXE placed first on PATH records its first argument, which captures
            // what the location menu hands to the file manager.
            Ui.MakeScript(Dir, "bin/EXPLORER.EXE", "echo \"$1\" > '" + Explorer + "'");
            string OldPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Dir, "bin") + Path.PathSeparator + OldPath);
            try
            {
                WithSearch(new List<string> { Path.Combine(Dir, "found") }, (Dlg, Grid) =>
                {
                    Search(Dlg, "open");
                    Grid.Rows[0].Selected = true;
                    ClickMenu(Grid, "TSMI_ファイルを開く");
                    Ui.WaitFor(() => File.Exists(Opened));
                    ClickMenu(Grid, "TSMI_ファイルの場所を開く");
                    Ui.WaitFor(() => File.Exists(Explorer) && File.ReadAllText(Explorer).Length > 0);
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", OldPath);
            }
            // The explorer is expected to get "/select," joined to the full path; echo adds the
            // trailing newline.
            Assert.Equal("/select," + Path.Combine(Dir, "found", "open_me.sh") + "\n", File.ReadAllText(Explorer));
        }

        [Fact]
        public void Delete_RemovesTheFoundFilesAndTheirRows()
        {
            Ui.MakeFile(Dir, "hit1.txt", 1);
            string Kept = Ui.MakeFile(Dir, "hit2.txt", 1);
            Ui.MakeFile(Dir, "sub/hit3.txt", 1);
            WithSearch(new List<string> { Dir }, (Dlg, Grid) =>
            {
                Search(Dlg, "hit");
                foreach (DataGridViewRow Row in Grid.Rows) Row.Selected = (string)Row.Cells["C_FullName"].Value != Kept;
                ClickMenu(Grid, "TSMI_削除");
                Assert.Equal(new[] { Kept }, Rows(Grid).Select(r => r.Split('|')[0]));
            });
            // A recursive file listing confirms that sub/hit3.txt is gone too; empty folders are
            // not counted.
            Assert.Equal(new[] { Kept }, Directory.GetFiles(Dir, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void Resize_KeepsTheGridMarginsToTheWindow()
        {
            WithSearch(new List<string> { Dir }, (Dlg, Grid) =>
            {
                // The margin is the client area's distance to the grid's right and bottom edges,
                // so equal margins after resizing mean the grid follows the window.
                Func<Size> Margins = () => Dlg.ClientSize - new Size(Grid.Right, Grid.Bottom);
                Size First = Margins();
                Assert.True(First.Width > 0 && First.Height > 0, "grid outside the window: " + First);

                // One grow and one shrink, the shrink taking the height below where it started, so
                // both directions are checked.
                Dlg.Size += new Size(120, 80);
                Assert.Equal(First, Margins());
                Dlg.Size -= new Size(60, 100);
                Assert.Equal(First, Margins());
            });
        }
    }
}
