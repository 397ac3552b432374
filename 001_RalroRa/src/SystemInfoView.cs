/*
 * Shows a top-most window that holds a list of timestamped messages, with the newest first.
 * Callers add entries through AddLog and toggle the window with ShowDetail, which places it using
 * coordinates they supply. A context menu on the list clears it, reports the item count or the
 * selected index, and opens a history file if one exists.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalroRa
{
    public class SystemInfoView : FormUntitle
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private ListBox listBoxMessage;
        private ContextMenuStrip contextMenuStripSysinfo;
        private ToolStripMenuItem ToolStripMenuItemClean;
        private ToolStripMenuItem ToolStripMenuItemCount;
        private ToolStripMenuItem ToolStripMenuItemCurIndex;
        private Panel panel2;
        private ToolStripMenuItem ViewToolStripMenuItem;
        public SystemInfoView()
        {
            InitializeComponent();
            FormStartup.lc.ChangeMenuCon(contextMenuStripSysinfo, null);
            FormStartup.lc.ChangeDialogStr(this, null);

            this.SetFormStyle(false, false, true, true, true, FormStartup.lc.GetStringRes("str_title_sys_info"),false);

        }
        public void AddLog(String log)
        {
            // Inserting at index 0 keeps the newest entry on top, and the date format puts literal
            // brackets around Pub.TimeStr to build the prefix.
            listBoxMessage.Items.Insert(0, DateTime.Now.ToString("[" + Pub.TimeStr + "]") + log);
            // If the view is at the top, the new entry is selected. Otherwise TopIndex goes up by
            // one because the insert pushed every row down. A view starting at row 5 moves to row
            // 6 and still shows the same entries.
            if ((listBoxMessage.TopIndex == -1) || (listBoxMessage.TopIndex == 0))
            {
                listBoxMessage.SelectedIndex = 0;
            }
            else
            {
                listBoxMessage.TopIndex++;
            }

        }
        public void ShowDetail(int t, int l, int w)
        {
            // A call made while the window is shown hides it and ignores the coordinates, so the
            // method acts as a toggle.
            if (this.Visible)
            {
                this.Hide();
                return;
            }
            this.Top = t + 2;
            this.Left = l - 1;
            this.Width = w;
            this.Show();
        }
        private void ToolStripMenuItemClean_Click(object sender, EventArgs e)
        {
            listBoxMessage.Items.Clear();
        }

        private void ToolStripMenuItemCount_Click(object sender, EventArgs e)
        {
            MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_sys_info_1") + ":" + listBoxMessage.Items.Count.ToString());
        }

        private void ToolStripMenuItemCurIndex_Click(object sender, EventArgs e)
        {
            MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_sys_info_2") + ":" + listBoxMessage.SelectedIndex.ToString());
        }

        private void 查看所有历史信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file name is a resource string added to the application path. If the file is
            // missing, nothing happens.
            string dlogFile = Config.APP_PATH + FormStartup.lc.GetStringRes("str_tip_sys_info_3");
            if (File.Exists(dlogFile))
            {
                Process.Start(dlogFile);

            }

        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listBoxMessage = new System.Windows.Forms.ListBox();
            this.contextMenuStripSysinfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemClean = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCount = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCurIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStripSysinfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(1, 23);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(920, 198);
            this.panel4.TabIndex = 52;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(920, 198);
            this.panel6.TabIndex = 52;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listBoxMessage);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(920, 198);
            this.panel2.TabIndex = 18;
            // 
            // listBoxMessage
            // 
            this.listBoxMessage.BackColor = System.Drawing.Color.AliceBlue;
            this.listBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxMessage.ContextMenuStrip = this.contextMenuStripSysinfo;
            this.listBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxMessage.Font = new System.Drawing.Font("宋体", 10.5F);
            this.listBoxMessage.HorizontalScrollbar = true;
            this.listBoxMessage.ItemHeight = 14;
            this.listBoxMessage.Location = new System.Drawing.Point(0, 0);
            this.listBoxMessage.Margin = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.listBoxMessage.Name = "listBoxMessage";
            this.listBoxMessage.Size = new System.Drawing.Size(920, 198);
            this.listBoxMessage.TabIndex = 16;
            // 
            // contextMenuStripSysinfo
            // 
            this.contextMenuStripSysinfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemClean,
            this.ToolStripMenuItemCount,
            this.ToolStripMenuItemCurIndex,
            this.ViewToolStripMenuItem});
            this.contextMenuStripSysinfo.Name = "contextMenuStripSysinfo";
            this.contextMenuStripSysinfo.Size = new System.Drawing.Size(173, 92);
            // 
            // ToolStripMenuItemClean
            // 
            this.ToolStripMenuItemClean.Name = "ToolStripMenuItemClean";
            this.ToolStripMenuItemClean.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemClean.Text = "清空";
            this.ToolStripMenuItemClean.Click += new System.EventHandler(this.ToolStripMenuItemClean_Click);
            // 
            // ToolStripMenuItemCount
            // 
            this.ToolStripMenuItemCount.Name = "ToolStripMenuItemCount";
            this.ToolStripMenuItemCount.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemCount.Text = "总数";
            this.ToolStripMenuItemCount.Click += new System.EventHandler(this.ToolStripMenuItemCount_Click);
            // 
            // ToolStripMenuItemCurIndex
            // 
            this.ToolStripMenuItemCurIndex.Name = "ToolStripMenuItemCurIndex";
            this.ToolStripMenuItemCurIndex.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemCurIndex.Text = "当前索引";
            this.ToolStripMenuItemCurIndex.Click += new System.EventHandler(this.ToolStripMenuItemCurIndex_Click);
            // 
            // ViewToolStripMenuItem
            // 
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            this.ViewToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.ViewToolStripMenuItem.Text = "查看所有历史信息";
            this.ViewToolStripMenuItem.Click += new System.EventHandler(this.查看所有历史信息ToolStripMenuItem_Click);
            // 
            // SystemInfoView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(922, 222);
            this.Controls.Add(this.panel4);
            this.KeyPreview = true;
            this.Name = "SystemInfoView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.contextMenuStripSysinfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
