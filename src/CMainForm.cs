using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ファイル検索専科
{
    public partial class CMainForm : Form, IFileView
    {
        private CTreeViewData TreeViewData = new CTreeViewData();

        public CMainForm()
        {
            InitializeComponent();
            DGV_ファイル.Setup(this, TreeViewData);

            // The root stands for every drive; its Tag stays null, as SelectDirFullPath does for it.
            TreeNode Root = TV_フォルダ.Nodes.Add("マイコンピュータ");
            foreach (string Drive in Directory.GetLogicalDrives()) AddDirNode(Root, Drive, Drive);
            Root.Expand();
        }

        //フォルダのノードを追加
        private void AddDirNode(TreeNode Parent, string Text, string FullPath)
        {
            TreeNode Node = Parent.Nodes.Add(Text);
            Node.Tag = FullPath;
            // A dummy child with no Tag shows the node as expandable until it is first expanded.
            Node.Nodes.Add("");
        }

        private void TV_フォルダ_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null) return;

            e.Node.Nodes.Clear();
            try
            {
                // A folder that cannot be listed is left with no subfolders.
                foreach (string Dir in Directory.GetDirectories((string)e.Node.Tag))
                {
                    AddDirNode(e.Node, Path.GetFileName(Dir), Dir);
                }
            }
            catch
            {

            }
        }

        private void TV_フォルダ_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // SelectOffReq clears the selection with no node; the selected folder stays as it was.
            if (e.Node == null) return;

            TreeViewData.SelectDirFullPath = (string)e.Node.Tag;
            DGV_ファイル.ViewFiles();
        }

        //フォーカスが変わる時
        private void TV_フォルダ_MouseDown(object sender, MouseEventArgs e)
        {
            DGV_ファイル.FileSelectOff();
        }

        public void SelectOffReq()
        {
            TV_フォルダ.SelectedNode = null;
        }

        public void FileDoubleClick(string FileName)
        {
            try
            {
                Process.Start(FileName);
            }
            catch
            {
                MessageBox.Show("このファイルを開くアプリケーションが見つかりません。");
            }
        }

        private void TSMI_ファイル検索_Click(object sender, EventArgs e)
        {
            // マイコンピュータ (no folder) searches every drive.
            List<string> DirList = TreeViewData.SelectDirFullPath == null
                ? Directory.GetLogicalDrives().ToList()
                : new List<string> { TreeViewData.SelectDirFullPath };

            using (var dlg = new CFileSearch(DirList, TreeViewData))
            {
                dlg.ShowDialog(this);
            }
        }

        private void TSMI_名前変更_Click(object sender, EventArgs e)
        {
            DGV_ファイル.NameChangeReq();
        }

        private void TSMI_削除_Click(object sender, EventArgs e)
        {
            DGV_ファイル.DeleteContent();
        }
    }
}
