/*
 * Moves a set of cars from one team to another team of the same user. The constructor lists the
 * given cars' machine numbers and every team of the user. buttonInput_Click can add more numbers
 * from a file, and buttonFilter_Click narrows the team list. buttonBatMove_Click resolves the
 * listed numbers back to cars through the origin team and sends one move request. The list box
 * holds only number strings, so cars are looked up again at move time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalroRa
{
	/// <summary>
	/// 划拨指定车辆
	/// </summary>
	public class FormMoveCars : FormUntitle
	{
		/// <summary>
		/// Origin team. Imported numbers are accepted only for its cars, and every listed number is
		/// resolved through it.
		/// </summary>
		private Team m_oteam;
		/// <summary>
		/// Destination team, set from the selected row each time the move button is clicked.
		/// </summary>
		private Team m_dteam;
		private User m_user;

		/// <summary>
		/// Lists the given cars by MachineNO on the left and every team of the user on the right as a
		/// possible destination.
		/// </summary>
		public FormMoveCars(User user,Team oteam,List<Car> carList)
		{
			//
			// 必需的，Windows 窗体设计器支持
			//
			InitializeComponent();
			this.SetFormStyle(false, false, false, true, false, "车辆划拨", true);
			m_oteam = oteam;
			m_user = user;
			foreach (Car car in carList)
			{
                listBoxOrigin.Items.Add(car.MachineNO);
			}
			foreach (Team team in m_user.TeamList)
			{
				// The first column has zero width and no text, while ID and name go in the
				// sub-items. Tag keeps the Team, so a selected row maps straight back to it.
				ListViewItem item = new ListViewItem();
				item.SubItems.Add(team.TeamID.ToString());
				item.SubItems.Add(team.TeamName);
				item.Tag = team;
                listViewDestTeams.Items.Add(item);
            }
        }
        #region 按钮事件
        /// <summary>
        /// 划拨
        /// </summary>
        private void buttonBatMove_Click(object sender, EventArgs e)
		{
			if (this.listViewDestTeams.SelectedItems.Count == 0)
			{
				MyMessageBox.Show("请选择目标车队");
				return;
			}
			// MultiSelect is off, so index 0 is the only selected row.
			m_dteam = this.listViewDestTeams.SelectedItems[0].Tag as Team;
            if (MyMessageBox.Show(this, "是否确认将车辆划拨到车队:" + m_dteam.TeamName, "警告", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
				List<Car> carlist = new List<Car>();
                // listBoxOrigin is sorted, so cars are collected in machine-number order, not in
                // the order they were given.
                for (int i = 0; i < listBoxOrigin.Items.Count; i++)
				{
					Car car = m_oteam.GetCarByMNO((string)listBoxOrigin.Items[i]);
					carlist.Add(car);
                }
				Ajax.Ajax_team_moveGps(carlist,m_dteam);
                this.Close();
            }
		}
		/// <summary>
		/// 从文件导入车辆编号信息
		/// </summary>
		private void buttonInput_Click(object sender, EventArgs e)
		{
			string[] file_text = Pub.ReadMachineListFile(this);
			if (file_text != null)
			{
				for (int i = 0; i < file_text.Length; i++)
				{
					if (Pub.checkMachineNo(file_text[i]))
					{
						// FindStringExact returns -1 when no item matches, which keeps numbers
						// from being listed twice.
						if (listBoxOrigin.FindStringExact(file_text[i]) == -1)
						{
							Car car = FormMain.user.GetCarByMachineNO(file_text[i]);
							if (car != null)
							{
								// Only cars of the origin team are added. Unknown numbers and
								// other teams' cars are dropped without a message.
								if (car.Team == m_oteam)
								{
									listBoxOrigin.Items.Add(file_text[i]);
								}
							}
							
						}
					}
					else if (file_text[i].Length > 0)
					{
                        MyMessageBox.Show(file_text[i] + " 终端编号不正确");
                    }
				}
			}
		}
		/// <summary>
		/// 目标车队过滤
		/// </summary>
		private void buttonFilter_Click(object sender, EventArgs e)
		{
			// The list is rebuilt from scratch, so any current selection is lost.
			this.listViewDestTeams.Items.Clear();
			string name = this.textBoxFilter.Text.ToLower();
			foreach (Team team in m_user.TeamList)
			{
				// An empty filter lists all teams. Otherwise a team stays if its lowercased name
				// contains the text or its ID equals it exactly: filter "12" keeps team 12 and a
				// team named "Route12", but not team 123.
				if (name != "")
				{
					if ((team.TeamName.ToLower().IndexOf(name) < 0) && (!team.TeamID.ToString().Equals(name)))
					{
						continue;
					}
				}
                ListViewItem item = new ListViewItem();
                item.SubItems.Add(team.TeamID.ToString());
                item.SubItems.Add(team.TeamName);
                item.Tag = team;
                listViewDestTeams.Items.Add(item);
            }
		}
        #endregion
        #region 设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.listBoxOrigin = new System.Windows.Forms.ListBox();
            this.buttonBatMove = new System.Windows.Forms.Button();
            this.buttonInput = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewDestTeams = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.buttonFilter = new System.Windows.Forms.Button();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxOrigin
            // 
            this.listBoxOrigin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxOrigin.FormattingEnabled = true;
            this.listBoxOrigin.ItemHeight = 12;
            this.listBoxOrigin.Location = new System.Drawing.Point(3, 17);
            this.listBoxOrigin.Name = "listBoxOrigin";
            this.listBoxOrigin.Size = new System.Drawing.Size(221, 292);
            this.listBoxOrigin.Sorted = true;
            this.listBoxOrigin.TabIndex = 63;
            // 
            // buttonBatMove
            // 
            this.buttonBatMove.Location = new System.Drawing.Point(305, 347);
            this.buttonBatMove.Name = "buttonBatMove";
            this.buttonBatMove.Size = new System.Drawing.Size(160, 23);
            this.buttonBatMove.TabIndex = 1;
            this.buttonBatMove.Text = "划拨";
            this.buttonBatMove.UseVisualStyleBackColor = true;
            this.buttonBatMove.Click += new System.EventHandler(this.buttonBatMove_Click);
            // 
            // buttonInput
            // 
            this.buttonInput.Location = new System.Drawing.Point(79, 347);
            this.buttonInput.Name = "buttonInput";
            this.buttonInput.Size = new System.Drawing.Size(160, 23);
            this.buttonInput.TabIndex = 64;
            this.buttonInput.Text = "<-从文件导入其它终端编号";
            this.buttonInput.UseVisualStyleBackColor = true;
            this.buttonInput.Click += new System.EventHandler(this.buttonInput_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxOrigin);
            this.groupBox1.Location = new System.Drawing.Point(12, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 312);
            this.groupBox1.TabIndex = 68;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "划拨车辆";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewDestTeams);
            this.groupBox2.Controls.Add(this.buttonFilter);
            this.groupBox2.Controls.Add(this.textBoxFilter);
            this.groupBox2.Location = new System.Drawing.Point(254, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(211, 312);
            this.groupBox2.TabIndex = 69;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "目标车队";
            // 
            // listViewDestTeams
            // 
            this.listViewDestTeams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewDestTeams.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listViewDestTeams.FullRowSelect = true;
            this.listViewDestTeams.Location = new System.Drawing.Point(3, 48);
            this.listViewDestTeams.MultiSelect = false;
            this.listViewDestTeams.Name = "listViewDestTeams";
            this.listViewDestTeams.Size = new System.Drawing.Size(205, 261);
            this.listViewDestTeams.TabIndex = 70;
            this.listViewDestTeams.UseCompatibleStateImageBehavior = false;
            this.listViewDestTeams.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "车队ID";
            this.columnHeader2.Width = 68;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "车队名称";
            this.columnHeader3.Width = 128;
            // 
            // buttonFilter
            // 
            this.buttonFilter.Location = new System.Drawing.Point(158, 19);
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Size = new System.Drawing.Size(47, 23);
            this.buttonFilter.TabIndex = 69;
            this.buttonFilter.Text = "过滤";
            this.buttonFilter.UseVisualStyleBackColor = true;
            this.buttonFilter.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Location = new System.Drawing.Point(6, 20);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Size = new System.Drawing.Size(146, 21);
            this.textBoxFilter.TabIndex = 68;
            // 
            // FormMoveCars
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 376);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonInput);
            this.Controls.Add(this.buttonBatMove);
            this.Name = "FormMoveCars";
            this.Controls.SetChildIndex(this.buttonBatMove, 0);
            this.Controls.SetChildIndex(this.buttonInput, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private System.ComponentModel.IContainer components;
        private ListBox listBoxOrigin;
        private Button buttonBatMove;
		private Button buttonInput;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Button buttonFilter;
		private TextBox textBoxFilter;
        private ListView listViewDestTeams;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        #endregion
    }
}
