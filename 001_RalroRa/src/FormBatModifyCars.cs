/*
 * Lets the user pick an .xls sheet, builds an edited copy of the user's matching car from each
 * row, and on confirm writes those copies back and sends each one to the server. buttonInput_Click
 * fills the list view with machine numbers and fills tempCar with the edited copies. button1_Click
 * consumes tempCar, so nothing is updated unless an import ran first. LoadDataFromExcel supplies
 * the rows, and OnUpdateToServer handles each server reply.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using DevComponents.AdvTree;
using System.Collections.Generic;
namespace RalroRa
{
	/// <summary>
	/// FormBatModifyCars 的摘要说明。
	/// </summary>
	public class FormBatModifyCars : FormUntitle
	{
		/// <summary>
		/// Team whose name fills the read-only box. Its TeamID fills the second list column for
		/// every imported number, whatever team the car itself belongs to.
		/// </summary>
		private Team m_team;
		/// <summary>
		/// Copies of the user's cars with their fields overwritten from the sheet. On confirm they
		/// are copied into the user's cars and sent to the server; until then the user's cars are
		/// unchanged.
		/// </summary>
		public List<Car> tempCar = new List<Car>();
		
		public FormBatModifyCars(FormMain fMain, Team team)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.SetFormStyle(false, false, false, true, false, "批量修改车辆", true);
			m_team = team;
			this.textBoxTeamName.Text = team.TeamName;
		}
        private void buttonInput_Click(object sender, EventArgs e)
        {
            // Stays null when the dialog is cancelled or loading fails, and then the whole import
            // is skipped.
            DataSet ds = null;
			OpenFileDialog dlg = new OpenFileDialog();
			// Several files can be picked, but only dlg.FileName, the first selection, is loaded.
			dlg.Multiselect = true;
			dlg.CheckFileExists = true;
			dlg.DefaultExt = "xls";
			dlg.Filter = "machine list (*.xls)|*.xls";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				ds = LoadDataFromExcel(dlg.FileName);
			}
			if (ds != null)
			{
				foreach (DataTable dt in ds.Tables)
				{
					//遍历数据
					foreach (DataRow dr in dt.Rows)
					{
						Car temp = new Car();
						// Columns are read by position: 0 machine number, 1 machine type, 2 plate,
						// 3 join time, and 8 to 21 car and driver fields; columns 4 to 7 are not
						// read. A row that fails a check is skipped with a message, and the rows
						// before and after it still import.
						string mno = dr.ItemArray[0].ToString();
						//查找编号
						if (mno == "")
						{
							MyMessageBox.Show("追踪器编号为必填项，请填写后再尝试操作！不填写将放弃对应车辆信息的修改！");
							continue;

                        }
						if (dr.ItemArray[2].ToString() == "")
						{
							MyMessageBox.Show("车牌号为必填项，请填写后再尝试操作！如果没有请自定义一个不与其他用户重复的临时号码！");
							continue;
						}
						//六位---》九位
						if (mno.Length == 6) mno = "000" + mno;

                        if (Pub.checkMachineNo(mno))
						{
							// A number is listed once even if several rows carry it. It is listed
							// even when no car of the user matches it below.
							if (!this.listViewCars.Items.ContainsKey(mno))
							{
								ListViewItem item = new ListViewItem(mno);
								item.Name = mno;
								item.SubItems.Add( m_team.TeamID.ToString());
								this.listViewCars.Items.Add(item);
							}
						}
						else
						{
							MyMessageBox.Show(mno + " 终端编号不合法");
							continue;
						}
						// If no car of the user has this number, the row is ignored silently and
						// nothing is added to tempCar.
						temp = FormMain.user.GetCarByMachineNO(mno);
						if (temp != null)
						{
							// The edits go to a copy, so the user's car keeps its values until
							// confirm.
							temp = new Car(temp);
							temp.MachineType = dr.ItemArray[1].ToString();
							temp.CarNO = dr.ItemArray[2].ToString();
							temp.JoinTime = dr.ItemArray[3].ToString();
							temp.CarBrand = dr.ItemArray[8].ToString();
							temp.CarColor = dr.ItemArray[9].ToString();
							temp.CarType = dr.ItemArray[10].ToString();
							temp.InstallPerson = dr.ItemArray[11].ToString();
							temp.InstallPlace = dr.ItemArray[12].ToString();
							temp.BusinessPerson = dr.ItemArray[13].ToString();
							temp.CarRemark = dr.ItemArray[14].ToString();
							temp.Driver = dr.ItemArray[15].ToString();
							temp.DriverAddress = dr.ItemArray[16].ToString();
							temp.DriverFax = dr.ItemArray[17].ToString();
							temp.DriverCompany = dr.ItemArray[18].ToString();
							temp.BuyTime = dr.ItemArray[19].ToString();
							temp.SpecialRequest = dr.ItemArray[20].ToString();
							temp.DriverRemark = dr.ItemArray[21].ToString();
							// tempCar is never cleared here, so a second import appends rows for
							// the same cars again.
							tempCar.Add(temp);
						}
					}
				}
				// Shows the count of distinct listed numbers, not the count of cars queued in
				// tempCar.
				this.labelMnoCount.Text = this.listViewCars.Items.Count.ToString();
			}
		}

        private void button1_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show(this, "是否确认批量修改车辆信息:" + m_team.TeamName, "警告", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Each queued copy's CarID finds the user's car. The local copy is made before the
                // request, so the local car holds the new values even if the server later refuses
                // them.
                foreach (Car car in tempCar)
                {
					FormMain.user.GetCarByID(car.CarID).Clone(car);
					Ajax.Ajax_car_updateInfo(car, Ajax.enumCarInfoUpdate.All, OnUpdateToServer);
                }
                // Close is called right after the loop. Replies reach OnUpdateToServer, which
                // shows one message box per rejected update.
                Close();
            }
        }
		public void OnUpdateToServer(string json, object obj)
		{
			var jsonObject = Newtonsoft.Json.Linq.JObject.Parse(json);
			// Expects a boolean success field in the reply; only false triggers the message.
			bool success = (bool)jsonObject["success"];
			if (!success)
			{
				MyMessageBox.Show("车辆信息修改失败，服务器未接受修改！");
			}
		}
        private void textBoxPwd_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Wired to textBoxTeamName's PreviewKeyDown in InitializeComponent. It switches the
            // input method for that control's window handle.
            ImeManager.ChangeIme((sender as Control).Handle);
        }
        /// <summary>
        /// 将excel中的数据导入到DataSet中
        /// </summary> 
        /// <param name="filePath">excel文件路径</param> 
        /// <returns>returns:包含excel数据的DataSet</returns> 
        public static DataSet LoadDataFromExcel(string filePath)
        {
            try
            {
                // HDR=False makes the first sheet row a data row, so a header line is processed
                // like any other row. IMEX=1 reads mixed-type columns as text.
                string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + filePath + ";Extended Properties='Excel 8.0;HDR=False;IMEX=1'"; //此连接只能操作Excel2007之前(.xls)文件
				OleDbConnection conn = new OleDbConnection(strConn);
				conn.Open();
                string strExcel = "";
                OleDbDataAdapter myCommand = null;
                DataSet ds = null;
                // Only the sheet named Sheet1 is read, and it is stored under the table name
                // Sheet1.
                strExcel = "SELECT * FROM " + " [Sheet1$]";
				myCommand = new OleDbDataAdapter(strExcel, conn);
				ds = new DataSet();
				myCommand.Fill(ds, "Sheet1");
				conn.Close();
                return ds;
            }
            catch (Exception ex)
            {
				// On any failure the error is shown and null is returned, which the caller treats
				// as nothing to import.
				MyMessageBox.Show("数据绑定Excel失败!失败原因：" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTeamName = new System.Windows.Forms.TextBox();
            this.listViewCars = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.buttonInput = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labelMnoCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(302, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 56;
            this.label1.Text = "所属车队:";
            // 
            // textBoxTeamName
            // 
            this.textBoxTeamName.Enabled = false;
            this.textBoxTeamName.Location = new System.Drawing.Point(379, 39);
            this.textBoxTeamName.Name = "textBoxTeamName";
            this.textBoxTeamName.Size = new System.Drawing.Size(112, 21);
            this.textBoxTeamName.TabIndex = 0;
            this.textBoxTeamName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxPwd_PreviewKeyDown);
            // 
            // listViewCars
            // 
            this.listViewCars.Border.Class = "ListViewBorder";
            this.listViewCars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3});
            this.listViewCars.FullRowSelect = true;
            this.listViewCars.GridLines = true;
            this.listViewCars.Location = new System.Drawing.Point(10, 63);
            this.listViewCars.Name = "listViewCars";
            this.listViewCars.Size = new System.Drawing.Size(267, 327);
            this.listViewCars.TabIndex = 58;
            this.listViewCars.UseCompatibleStateImageBehavior = false;
            this.listViewCars.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "追踪器编号";
            this.columnHeader1.Width = 99;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "车队ID";
            this.columnHeader3.Width = 80;
            // 
            // buttonInput
            // 
            this.buttonInput.Location = new System.Drawing.Point(304, 130);
            this.buttonInput.Name = "buttonInput";
            this.buttonInput.Size = new System.Drawing.Size(122, 23);
            this.buttonInput.TabIndex = 2;
            this.buttonInput.Text = "<-从文件导入车辆信息";
            this.buttonInput.UseVisualStyleBackColor = true;
            this.buttonInput.Click += new System.EventHandler(this.buttonInput_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(304, 366);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "批量修改";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelMnoCount
            // 
            this.labelMnoCount.AutoSize = true;
            this.labelMnoCount.BackColor = System.Drawing.Color.Transparent;
            this.labelMnoCount.Location = new System.Drawing.Point(77, 42);
            this.labelMnoCount.Name = "labelMnoCount";
            this.labelMnoCount.Size = new System.Drawing.Size(0, 12);
            this.labelMnoCount.TabIndex = 63;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 62;
            this.label2.Text = "终端总数:";
            // 
            // FormBatModifyCars
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 401);
            this.Controls.Add(this.labelMnoCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxTeamName);
            this.Controls.Add(this.buttonInput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listViewCars);
            this.Name = "FormBatModifyCars";
            this.Controls.SetChildIndex(this.listViewCars, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.buttonInput, 0);
            this.Controls.SetChildIndex(this.textBoxTeamName, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.labelMnoCount, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        private System.ComponentModel.IContainer components;
        private Label label1;
		private TextBox textBoxTeamName;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewCars;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private Button buttonInput;
		private Button button1;
        private Label labelMnoCount;
        private Label label2;
	}
}
