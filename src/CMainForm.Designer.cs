namespace ファイル検索専科
{
    partial class CMainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MS_Main = new System.Windows.Forms.MenuStrip();
            this.TSMI_ファイル検索 = new System.Windows.Forms.ToolStripMenuItem();
            this.TV_フォルダ = new System.Windows.Forms.TreeView();
            this.DGV_ファイル = new ファイル検索専科.CDataGridViewEx();
            this.CMS_File = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMI_名前変更 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_削除 = new System.Windows.Forms.ToolStripMenuItem();
            this.MS_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ファイル)).BeginInit();
            this.CMS_File.SuspendLayout();
            this.SuspendLayout();
            // 
            // MS_Main
            // 
            this.MS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_ファイル検索});
            this.MS_Main.Location = new System.Drawing.Point(0, 0);
            this.MS_Main.Name = "MS_Main";
            this.MS_Main.Size = new System.Drawing.Size(800, 24);
            this.MS_Main.TabIndex = 0;
            // 
            // TSMI_ファイル検索
            // 
            this.TSMI_ファイル検索.Name = "TSMI_ファイル検索";
            this.TSMI_ファイル検索.Size = new System.Drawing.Size(80, 20);
            this.TSMI_ファイル検索.Text = "ファイル検索";
            this.TSMI_ファイル検索.Click += new System.EventHandler(this.TSMI_ファイル検索_Click);
            // 
            // TV_フォルダ
            // 
            this.TV_フォルダ.Dock = System.Windows.Forms.DockStyle.Left;
            this.TV_フォルダ.HideSelection = false;
            this.TV_フォルダ.Location = new System.Drawing.Point(0, 24);
            this.TV_フォルダ.Name = "TV_フォルダ";
            this.TV_フォルダ.Size = new System.Drawing.Size(250, 526);
            this.TV_フォルダ.Sorted = true;
            this.TV_フォルダ.TabIndex = 1;
            this.TV_フォルダ.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TV_フォルダ_BeforeExpand);
            this.TV_フォルダ.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_フォルダ_AfterSelect);
            this.TV_フォルダ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TV_フォルダ_MouseDown);
            // 
            // DGV_ファイル
            // 
            this.DGV_ファイル.AllowUserToAddRows = false;
            this.DGV_ファイル.AllowUserToDeleteRows = false;
            this.DGV_ファイル.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGV_ファイル.ContextMenuStrip = this.CMS_File;
            this.DGV_ファイル.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_ファイル.Location = new System.Drawing.Point(250, 24);
            this.DGV_ファイル.Name = "DGV_ファイル";
            this.DGV_ファイル.ReadOnly = true;
            this.DGV_ファイル.RowHeadersVisible = false;
            this.DGV_ファイル.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_ファイル.Size = new System.Drawing.Size(550, 526);
            this.DGV_ファイル.TabIndex = 2;
            // 
            // CMS_File
            // 
            this.CMS_File.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_名前変更,
            this.TSMI_削除});
            this.CMS_File.Name = "CMS_File";
            this.CMS_File.Size = new System.Drawing.Size(125, 48);
            // 
            // TSMI_名前変更
            // 
            this.TSMI_名前変更.Name = "TSMI_名前変更";
            this.TSMI_名前変更.Size = new System.Drawing.Size(124, 22);
            this.TSMI_名前変更.Text = "名前変更";
            this.TSMI_名前変更.Click += new System.EventHandler(this.TSMI_名前変更_Click);
            // 
            // TSMI_削除
            // 
            this.TSMI_削除.Name = "TSMI_削除";
            this.TSMI_削除.Size = new System.Drawing.Size(124, 22);
            this.TSMI_削除.Text = "削除";
            this.TSMI_削除.Click += new System.EventHandler(this.TSMI_削除_Click);
            // 
            // CMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.DGV_ファイル);
            this.Controls.Add(this.TV_フォルダ);
            this.Controls.Add(this.MS_Main);
            this.MainMenuStrip = this.MS_Main;
            this.Name = "CMainForm";
            this.Text = "ファイル検索専科";
            this.MS_Main.ResumeLayout(false);
            this.MS_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_ファイル)).EndInit();
            this.CMS_File.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MS_Main;
        private System.Windows.Forms.ToolStripMenuItem TSMI_ファイル検索;
        private System.Windows.Forms.TreeView TV_フォルダ;
        private CDataGridViewEx DGV_ファイル;
        private System.Windows.Forms.ContextMenuStrip CMS_File;
        private System.Windows.Forms.ToolStripMenuItem TSMI_名前変更;
        private System.Windows.Forms.ToolStripMenuItem TSMI_削除;
    }
}
