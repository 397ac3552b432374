/*
 * Lets the user pick a map icon type for one car and saves it to the server. The constructor
 * checks the radio button that matches the car's current CarIcon. On confirm, getCheckedItem turns
 * the checked button back into a code, which is written onto the car looked up by ID and sent as a
 * modify request. onModifyCarCallBack handles the server's JSON reply: on success it updates the
 * user's car list and closes the form. showCarDetail and frmMain_onModifyCar are one-shot handlers
 * on FormMain events that take the same save path, starting from a car string supplied by the
 * server.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace RalroRa
{
    public class FormCarUsage : FormUntitle
    {
        /// <summary>
        /// The car the dialog was opened for; its CarID finds the car to modify, and its CarIcon
        /// picks the first selection.
        /// </summary>
        private Car temp;

        private FormMain frmMain;

        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.ButtonX button2;

        private DevComponents.DotNetBar.ButtonX button1;

        private RadioButton radioPolice;

        private RadioButton radioTracker;

        private RadioButton radioCar;

        private RadioButton radioMotor;

        private RadioButton radioDrop;

        private RadioButton radioDirection;
        private RadioButton radioExcavator;
        private RadioButton radioBulldozer;

        /// <summary>
        /// Icon code last read from the radio buttons; it starts at 1 and keeps its previous value
        /// when no button is checked.
        /// </summary>
        private int usageType = 1;


        public FormCarUsage(FormMain fMain, Car car)
        {
            this.InitializeComponent();
            FormStartup.lc.ChangeDialogStr(this, null);
            this.frmMain = fMain;
            base.SetFormStyle(false, false, false, false, false, FormStartup.lc.GetStringRes("str_title_m_car_u"), false);
            this.temp = car;
            // Codes 6 or outside 0 to 8 check no button, and then usageType stays 1 unless the
            // user picks one.
            this.setCheckedItem(this.temp.CarIcon);
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // The car is looked up again by ID; a null result means it is no longer in the user's
            // list, so only a log message is written and nothing is sent.
            Car carByID = FormMain.user.GetCarByID(this.temp.CarID, true);
            if (carByID != null)
            {
                // usageType must be refreshed from the buttons before it is copied onto the car.
                this.getCheckedItem();
                carByID.CarIcon = this.usageType;
                // The cached times are local; a copy is sent with them in Beijing time, as FormCar
                // does (ToString converts JoinTime, OverServiceTime and BuyTime in place).
                Car newCar = new Car(carByID);
                newCar.ToString(false);
                WebServerThread.WebServer_ModifyCar(newCar, new WebServerThread.OnGetResult(this.onModifyCarCallBack));
            }
            else
            {
                FormMain.m_mainform.Log(FormStartup.lc.GetStringRes("str_tip_fac_man_2"));
            }
        }


        /// <summary>
        /// Reply handler for the modify request; a null or empty reply is ignored and the form
        /// stays open. The reply must parse as JSON with a boolean "ret". On false, the optional
        /// "msg" and the CarNO of objParam are logged and shown. On true, the "data" object is
        /// parsed into a Car that replaces the user's cached copy, and the form closes.
        /// </summary>
        public void onModifyCarCallBack(object objParam, string result)
        {
            string str = result;
            if (str != null)
            {
                if (str.Length != 0)
                {
                    JObject jObjects = JObject.Parse(str);
                    if (!(bool)jObjects["ret"])
                    {
                        FormMain.m_mainform.Log(string.Concat(StrConst.INFO_CAR_MOD_FAIL, (jObjects["msg"] != null ? jObjects["msg"].ToString() : null), "(", (objParam as Car).CarNO, ")"));
                        MessageBox.Show(string.Concat(StrConst.INFO_CAR_MOD_FAIL, (jObjects["msg"] != null ? jObjects["msg"].ToString() : null), "(", (objParam as Car).CarNO, ")"));
                    }
                    else
                    {
                        Car car = Car.jsonParse(jObjects["data"].ToObject<JsonCar>());
                        FormMain.user.UpdateCar(car);
                        FormMain.m_mainform.Log(string.Concat(StrConst.INFO_CAR_MOD_OK, "(", car.CarNO, ")"));
                        base.Close();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Maps an icon code to its radio button: 0 radioDrop, 1 radioMotor, 2 radioCar, 3
        /// radioTracker, 4 radioPolice, 5 radioDirection, 7 radioExcavator, 8 radioBulldozer.
        /// </summary>
        private void setCheckedItem(int ut)
        {
            if (ut == 0)
            {
                this.radioDrop.Checked = true;
                return;
            }
            if (ut == 1)
            {
                this.radioMotor.Checked = true;
                return;
            }
            if (ut == 2)
            {
                this.radioCar.Checked = true;
                return;
            }
            if (ut == 3)
            {
                this.radioTracker.Checked = true;
                return;
            }
            if (ut == 4)
            {
                this.radioPolice.Checked = true;
                return;
            }
            if (ut == 5)
            {
                this.radioDirection.Checked = true;
                return;
            }
            if (ut == 7)
            {
                this.radioExcavator.Checked = true;
                return;
            }
            if (ut == 8)
            {
                this.radioBulldozer.Checked = true;
            }
        }

        /// <summary>
        /// Reverses setCheckedItem with the same code table. All buttons sit in one container, so
        /// at most one is checked.
        /// </summary>
        private void getCheckedItem()
        {
            if (this.radioDrop.Checked)
            {
                this.usageType = 0;
            }
            if (this.radioMotor.Checked)
            {
                this.usageType = 1;
                return;
            }
            if (this.radioCar.Checked)
            {
                this.usageType = 2;
                return;
            }
            if (this.radioTracker.Checked)
            {
                this.usageType = 3;
                return;
            }
            if (this.radioPolice.Checked)
            {
                this.usageType = 4;
                return;
            }
            if (this.radioDirection.Checked)
            {
                this.usageType = 5;
                return;
            }
            if (this.radioExcavator.Checked)
            {
                this.usageType = 7;
                return;
            }
            if (this.radioBulldozer.Checked)
            {
                this.usageType = 8;
            }
        }


        /// <summary>
        /// Unsubscribes first so a later onModifyCar raise does not reach this dialog again.
        /// Success logs the car number and closes; failure shows s and leaves the dialog open.
        /// </summary>
        private void frmMain_onModifyCar(bool suc, string s)
        {
            this.frmMain.onModifyCar -= new FormMain.onModifyCarDelegate(this.frmMain_onModifyCar);
            if (suc)
            {
                FormMain.m_mainform.Log(string.Concat(StrConst.INFO_CAR_MOD_OK, "(", this.temp.CarNO, ")"));
                base.Close();
                return;
            }
            MessageBox.Show(string.Concat(StrConst.INFO_CAR_MOD_FAIL, s));
        }


		/// <summary>
		/// One-shot onShowCar handler that expects a non-empty string: a first character of '1'
		/// marks success and the rest is car text for Car.Parse, while any other first character
		/// does nothing. The parsed car is copied into both temp and the cached car, then the
		/// selected icon is applied to temp and it is sent. onModifyCar is assigned rather than
		/// added, so it replaces any other handler with frmMain_onModifyCar.
		/// </summary>
		public void showCarDetail(object obj)
		{
			this.frmMain.onShowCar -= new FormMain.onShowCarDelegate(this.showCarDetail);
			string text = obj as string;
			bool flag = text[0] == '1';
			if (flag)
			{
				string s = text.Substring(1);
				Car car = Car.Parse(s, false, false);
				this.temp.Clone(car);
				FormMain.user.GetCarByID(car.CarID, false).Clone(car);
				this.getCheckedItem();
				this.temp.CarIcon = this.usageType;
				this.frmMain.onModifyCar = new FormMain.onModifyCarDelegate(this.frmMain_onModifyCar);
				WebServerThread.WebServer_ModifyCar(this.temp, new WebServerThread.OnGetResult(this.onModifyCarCallBack));
			}
		}


		/// <summary>
		/// Designer components are released only on an explicit dispose; the base form then
		/// releases the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormCarUsage));
            this.button2 = new DevComponents.DotNetBar.ButtonX();
            this.button1 = new DevComponents.DotNetBar.ButtonX();
            this.radioPolice = new RadioButton();
            this.radioTracker = new RadioButton();
            this.radioCar = new RadioButton();
            this.radioMotor = new RadioButton();
            this.radioDrop = new RadioButton();
            this.radioDirection = new RadioButton();
            this.radioExcavator = new RadioButton();
            this.radioBulldozer = new RadioButton();
            base.SuspendLayout();
            this.button2.AccessibleRole = AccessibleRole.PushButton;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(93, 224);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.button2.TabIndex = 10;
            this.button2.Text = "取消";
            this.button1.AccessibleRole = AccessibleRole.PushButton;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(12, 224);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.button1.TabIndex = 9;
            this.button1.Text = "确认";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.radioPolice.AutoSize = true;
            this.radioPolice.BackColor = Color.Transparent;
            this.radioPolice.Location = new Point(45, 127);
            this.radioPolice.Name = "radioPolice";
            this.radioPolice.Size = new Size(47, 16);
            this.radioPolice.TabIndex = 48;
            this.radioPolice.TabStop = true;
            this.radioPolice.Text = "警车";
            this.radioPolice.UseVisualStyleBackColor = false;
            this.radioTracker.AutoSize = true;
            this.radioTracker.BackColor = Color.Transparent;
            this.radioTracker.Location = new Point(45, 105);
            this.radioTracker.Name = "radioTracker";
            this.radioTracker.Size = new Size(47, 16);
            this.radioTracker.TabIndex = 47;
            this.radioTracker.TabStop = true;
            this.radioTracker.Text = "货车";
            this.radioTracker.UseVisualStyleBackColor = false;
            this.radioCar.AutoSize = true;
            this.radioCar.BackColor = Color.Transparent;
            this.radioCar.Location = new Point(45, 83);
            this.radioCar.Name = "radioCar";
            this.radioCar.Size = new Size(47, 16);
            this.radioCar.TabIndex = 46;
            this.radioCar.TabStop = true;
            this.radioCar.Text = "汽车";
            this.radioCar.UseVisualStyleBackColor = false;
            this.radioMotor.AutoSize = true;
            this.radioMotor.BackColor = Color.Transparent;
            this.radioMotor.Location = new Point(45, 61);
            this.radioMotor.Name = "radioMotor";
            this.radioMotor.Size = new Size(59, 16);
            this.radioMotor.TabIndex = 45;
            this.radioMotor.TabStop = true;
            this.radioMotor.Text = "摩托车";
            this.radioMotor.UseVisualStyleBackColor = false;
            this.radioDrop.AutoSize = true;
            this.radioDrop.BackColor = Color.Transparent;
            this.radioDrop.Location = new Point(45, 39);
            this.radioDrop.Name = "radioDrop";
            this.radioDrop.Size = new Size(47, 16);
            this.radioDrop.TabIndex = 45;
            this.radioDrop.TabStop = true;
            this.radioDrop.Text = "水滴";
            this.radioDrop.UseVisualStyleBackColor = false;
            this.radioDirection.AutoSize = true;
            this.radioDirection.BackColor = Color.Transparent;
            this.radioDirection.Location = new Point(45, 149);
            this.radioDirection.Name = "radioDirection";
            this.radioDirection.Size = new Size(47, 16);
            this.radioDirection.TabIndex = 48;
            this.radioDirection.TabStop = true;
            this.radioDirection.Text = "方向";
            this.radioDirection.UseVisualStyleBackColor = false;
            this.radioExcavator.AutoSize = true;
            this.radioExcavator.BackColor = Color.Transparent;
            this.radioExcavator.ImeMode = ImeMode.NoControl;
            this.radioExcavator.Location = new Point(45, 171);
            this.radioExcavator.Name = "radioExcavator";
            this.radioExcavator.Size = new Size(59, 16);
            this.radioExcavator.TabIndex = 48;
            this.radioExcavator.TabStop = true;
            this.radioExcavator.Text = "挖掘机";
            this.radioExcavator.UseVisualStyleBackColor = false;
            this.radioBulldozer.AutoSize = true;
            this.radioBulldozer.BackColor = Color.Transparent;
            this.radioBulldozer.ImeMode = ImeMode.NoControl;
            this.radioBulldozer.Location = new Point(45, 193);
            this.radioBulldozer.Name = "radioBulldozer";
            this.radioBulldozer.Size = new Size(59, 16);
            this.radioBulldozer.TabIndex = 48;
            this.radioBulldozer.TabStop = true;
            this.radioBulldozer.Text = "推土机";
            this.radioBulldozer.UseVisualStyleBackColor = false;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(198, 264);
            base.Controls.Add(this.radioBulldozer);
            base.Controls.Add(this.radioExcavator);
            base.Controls.Add(this.radioDirection);
            base.Controls.Add(this.radioPolice);
            base.Controls.Add(this.radioTracker);
            base.Controls.Add(this.radioCar);
            base.Controls.Add(this.radioDrop);
            base.Controls.Add(this.radioMotor);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.KeyPreview = true;
            base.Name = "FormCarUsage";
            base.Controls.SetChildIndex(this.button1, 0);
            base.Controls.SetChildIndex(this.button2, 0);
            base.Controls.SetChildIndex(this.radioMotor, 0);
            base.Controls.SetChildIndex(this.radioDrop, 0);
            base.Controls.SetChildIndex(this.radioCar, 0);
            base.Controls.SetChildIndex(this.radioTracker, 0);
            base.Controls.SetChildIndex(this.radioPolice, 0);
            base.Controls.SetChildIndex(this.radioDirection, 0);
            base.Controls.SetChildIndex(this.radioExcavator, 0);
            base.Controls.SetChildIndex(this.radioBulldozer, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }


    }
}
