namespace RalroRa
{
    partial class FormBatService
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listviewBatService = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colMNO = new System.Windows.Forms.ColumnHeader();
            this.colServiceStatus = new System.Windows.Forms.ColumnHeader();
            this.colServiceTime = new System.Windows.Forms.ColumnHeader();
            this.colSerivceCtrl = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExcute = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listviewBatService
            // 
            this.listviewBatService.BackColor = System.Drawing.Color.AliceBlue;
            this.listviewBatService.Border.Class = "ListViewBorder";
            this.listviewBatService.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colMNO,
            this.colServiceStatus,
            this.colServiceTime,
            this.colSerivceCtrl,
            this.colResult});
            this.listviewBatService.FullRowSelect = true;
            this.listviewBatService.GridLines = true;
            this.listviewBatService.Location = new System.Drawing.Point(12, 29);
            this.listviewBatService.MultiSelect = false;
            this.listviewBatService.Name = "listviewBatService";
            this.listviewBatService.Size = new System.Drawing.Size(559, 362);
            this.listviewBatService.TabIndex = 58;
            this.listviewBatService.UseCompatibleStateImageBehavior = false;
            this.listviewBatService.View = System.Windows.Forms.View.Details;
            this.listviewBatService.VirtualMode = true;
            this.listviewBatService.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewCars_RetrieveVirtualItem);
            // 
            // colID
            // 
            this.colID.DisplayIndex = 5;
            this.colID.Text = "ID";
            this.colID.Width = 0;
            // 
            // colMNO
            // 
            this.colMNO.DisplayIndex = 0;
            this.colMNO.Text = "设备编号";
            this.colMNO.Width = 80;
            // 
            // colServiceStatus
            // 
            this.colServiceStatus.DisplayIndex = 1;
            this.colServiceStatus.Text = "服务状态";
            this.colServiceStatus.Width = 80;
            // 
            // colServiceTime
            // 
            this.colServiceTime.DisplayIndex = 2;
            this.colServiceTime.Text = "服务时间";
            this.colServiceTime.Width = 130;
            // 
            // colSerivceCtrl
            // 
            this.colSerivceCtrl.DisplayIndex = 3;
            this.colSerivceCtrl.Text = "服务控制";
            this.colSerivceCtrl.Width = 80;
            // 
            // colResult
            // 
            this.colResult.DisplayIndex = 4;
            this.colResult.Text = "执行结果";
            this.colResult.Width = 80;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(216, 397);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(110, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "数据导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExcute
            // 
            this.btnExcute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcute.Location = new System.Drawing.Point(464, 397);
            this.btnExcute.Name = "btnExcute";
            this.btnExcute.Size = new System.Drawing.Size(110, 23);
            this.btnExcute.TabIndex = 3;
            this.btnExcute.Text = "开始更新";
            this.btnExcute.UseVisualStyleBackColor = true;
            this.btnExcute.Click += new System.EventHandler(this.btnExcute_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(340, 397);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "结果导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // FormBatService
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(583, 426);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnExcute);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.listviewBatService);
            this.Name = "FormBatService";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBatService_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBatService_FormClosed);
            this.Controls.SetChildIndex(this.listviewBatService, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnExcute, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.ListViewEx listviewBatService;
        private System.Windows.Forms.ColumnHeader colMNO;
        private System.Windows.Forms.ColumnHeader colServiceStatus;
        private System.Windows.Forms.ColumnHeader colServiceTime;
        private System.Windows.Forms.ColumnHeader colSerivceCtrl;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExcute;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ColumnHeader colResult;
        private System.Windows.Forms.ColumnHeader colID;
    }
}
