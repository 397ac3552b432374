/*
 * Edits one vehicle record in a dialog. The dialog runs in add mode when the passed car has CarID
 * 0 and in modify mode otherwise. In modify mode setCarInfo fills every tab from the car cached in
 * FormMain.user, and the constructor keeps the passed car as temp, the baseline both for isModify
 * and for the copy sent to the server. On confirm, button1_Click validates the input and closes
 * without a round trip when nothing changed; otherwise it builds a new Car from the controls and
 * the nine picture slots and hands it to WebServerThread. onAddCarCallBack or onModifyCarCallBack
 * then parse the JSON reply, update FormMain.user and close the form. Device queries go out
 * through FormMain.C_Set_GetInfo and come back through R_Set_GetInfo, while showCarDetail and
 * frmMain_onModifyCar handle string-encoded replies from the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using RalroRa.BaseControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalroRa
{
    public partial class FormCar : FormUntitle
    {
        /// <summary>
        /// Baseline car: the one passed to the constructor, or the one refreshed by showCarDetail.
        /// isModify compares the controls with it, and button1_Click clones it before overwriting
        /// the edited fields, so fields with no control on this form keep its values.
        /// </summary>
        Car temp;
        /// <summary>
        /// True when the constructor got a car with CarID 0. It selects add or modify for the
        /// server call, the callbacks, the machine-number lock and the device query buttons.
        /// </summary>
        bool m_fAddCar;
        /// <summary>
        /// Set only as the constructor's last step, so value-change events raised while the
        /// controls are being filled can be told apart from user edits.
        /// </summary>
        bool inited;
        /// <summary>
        /// Main form whose onModifyCar and onShowCar events this dialog detaches from.
        /// </summary>
        FormMain frmMain;
        /// <summary>
        /// Declared in this part rather than in the designer part, but still created, placed and
        /// wired in InitializeComponent.
        /// </summary>
        private TextBox textBox_SwVersion;
        private GroupBox groupBox1;

        /// <summary>
        /// Receives the answer to a device query started by button_Swversion_Click or
        /// button_GetCCID_Click, and paramName matches the string each of them sent. An empty value
        /// shows a localized warning and leaves the field unchanged. Any other paramName is
        /// ignored.
        /// </summary>
        public void R_Set_GetInfo(Car car, string paramName, string paramValue)
        {
            if (paramName == "SOFTVERSION")
            {
                if (paramValue == "")
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_man_car_1"));
                    return;
                }
                // The version box is read-only in the designer, so the user cannot type a version;
                // it is filled from the device reply.
                this.textBox_SwVersion.Text = paramValue; 
            }
            else if (paramName == "CID")
            {
                if (paramValue == "")
                {
                    MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_man_car_2"));
                    return;
                }
                this.textBox_CtrlCardID.Text = paramValue;
            }
        }


        /// <summary>
        /// The nine picture slots in the fixed order 1 to 9. An index here is the index into the
        /// bPics JSON array that setCarInfo reads and button1_Click writes.
        /// </summary>
        List<UserControl_UploadPic> mUploadPicList = new List<UserControl_UploadPic>();
        public FormCar(FormMain fMain, Car car, User user)
        {
            // Must run first, because every control referenced below, the picture slots included,
            // is created here.
            InitializeComponent();

            mUploadPicList.Add(userControl_UploadPic1);
            mUploadPicList.Add(userControl_UploadPic2);
            mUploadPicList.Add(userControl_UploadPic3);
            mUploadPicList.Add(userControl_UploadPic4);
            mUploadPicList.Add(userControl_UploadPic5);
            mUploadPicList.Add(userControl_UploadPic6);
            mUploadPicList.Add(userControl_UploadPic7);
            mUploadPicList.Add(userControl_UploadPic8);
            mUploadPicList.Add(userControl_UploadPic9);
            
            // Localizes the dialog text through FormStartup.lc before the mode-specific titles
            // below are set.
            FormStartup.lc.ChangeDialogStr(this, null);
            frmMain = fMain;
            // A CarID of 0 marks a car not yet stored on the server, so the form opens in add mode
            // with no refresh indicator and with the insurance tab (tabItem4) hidden.
            if (car.CarID == 0)
            {
                m_fAddCar = true;
                this.SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_a_car"), false);
                pictureBoxRefresh.Visible = false;
                tabItem4.Visible = false;
            }
            else
            {
                m_fAddCar = false;
                this.SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_m_car"), false);
                // In modify mode the service end date cannot be edited, and confirm is disabled
                // while setCarInfo loads; setCarInfo re-enables it as its last step.
                dateTimePickerOverServiceTime.Enabled = false;
                this.button1.Enabled = false;
                setCarInfo(car);    //界面初始化数据显示。

            }
            // Stored after setCarInfo, which reads its own copy from FormMain.user, so isModify
            // compares against the object passed in, not the one looked up.
            temp = car;
            // These two lines overwrite what setCarInfo wrote, using values from the passed car.
            labelTeam.Text = car.Team.TeamName;
            textBoxCarNO.Text = temp.CarNO;
            inited = true;
            
        }
        /// <summary>
        /// Fills all four tabs from the car that FormMain.user returns for tempCar.CarID; the
        /// argument is used only for its ID. When the lookup returns null it logs a localized
        /// message instead. In both cases it then hides the refresh indicator and re-enables
        /// confirm.
        /// </summary>
        public void setCarInfo(Car tempCar)
        {
            Car car = FormMain.user.GetCarByID(tempCar.CarID,true);

            if (car != null)
            {
                labelTeam.Text = car.Team.TeamName;
                textBoxCarNO.Text = car.CarNO;
                textBoxSimNO.Text = car.SimNO;
                // Adds Pub.KeyPress_NumInput on top of the textBox_KeyPress2 handler wired in
                // InitializeComponent; each further call of this method attaches it once more.
                textBoxSimNO.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBoxMachineNO.Text = car.MachineNO;
                // The machine number is editable only in add mode; for an existing car it is
                // locked.
                if (m_fAddCar)
                {
                    textBoxMachineNO.ReadOnly = false;
                }
                else
                {
                    textBoxMachineNO.ReadOnly = true;
                }
                textBoxMachineType.Text = car.MachineType;
                foreach (string item in Car.PROTOCOL)
                {
                    comboBoxProtocal.Items.Add(item);
                }
                // The stored Protocol is used as an index into the list built from Car.PROTOCOL.
                // An out-of-range value, for example 7 with 4 items, falls back to index 0.
                if (car.Protocol < comboBoxProtocal.Items.Count)
                {
                    comboBoxProtocal.SelectedIndex = car.Protocol;
                }
                else
                {
                    comboBoxProtocal.SelectedIndex = 0;
                }

                foreach (string item in Car.RoutewayList)
                {
                    comboBoxRouteway.Items.Add(item);
                }
                // With no routeway entries the combo is disabled. The stored Routeway index is
                // then applied with the same fallback to 0 that Protocol uses.
                if (comboBoxRouteway.Items.Count == 0)
                {
                    this.comboBoxRouteway.Enabled = false;
                }
                if (car.Routeway < comboBoxRouteway.Items.Count)
                {
                    comboBoxRouteway.SelectedIndex = car.Routeway;
                }
                else
                {
                    comboBoxRouteway.SelectedIndex = 0;
                }
                comboBoxCarBrand.Text = car.CarBrand;
                comboBox7.Text = car.CarType;
                comboBox8.Text = car.CarColor;
                textBoxInstallPlace.Text = car.InstallPlace;
                textBoxInstallPerson.Text = car.InstallPerson;
                textBoxBusinessPerson.Text = car.BusinessPerson;
                dateTimePickerJoinTime.Format = DateTimePickerFormat.Custom;
                dateTimePickerJoinTime.CustomFormat = "yyyy-MM-dd";
                // TryParse assigns the out value in every case, so the DateTime.Now initializer is
                // never what ends up in the picker. On a parse failure the picker text is cleared
                // instead of throwing.
                DateTime joinTime = DateTime.Now;
                if (DateTime.TryParse(car.JoinTime, out joinTime))
                {
                    dateTimePickerJoinTime.Value = joinTime;
                }
                else
                {
                    this.dateTimePickerJoinTime.Text = string.Empty;
                }

                dateTimePickerOverServiceTime.Format = DateTimePickerFormat.Custom;
                dateTimePickerOverServiceTime.CustomFormat = "yyyy-MM-dd";
                DateTime overServiceTime = DateTime.Now;
                if (DateTime.TryParse(car.OverServiceTime, out overServiceTime))
                {
                    dateTimePickerOverServiceTime.Value = overServiceTime;
                }
                else
                {
                    this.dateTimePickerOverServiceTime.Text = string.Empty;
                }
                textBoxCarRemark.Text = car.CarRemark;
                textBox15.Text = car.Driver;
                textBox16.Text = car.ownerMobile1;
                textBox16.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBox17.Text = car.ownerMobile2;
                textBox17.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBox18.Text = car.ownerMobile3;
                textBox18.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBoxDriver2Tel.Text = car.ownerMobile4;
                textBoxDriver2Tel.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBoxDriver2Mobile.Text = car.ownerMobile5;
                textBoxDriver2Mobile.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBoxPWD.Text = car.Password;
                textBox22.Text = car.DriverAddress;
                textBox23.Text = car.DriverFax;
                textBox24.Text = car.DriverCompany;
                // Unlike the two dates above, a BuyTime that does not parse is swallowed, and the
                // picker keeps its current value.
                try
                {
                    dateTimePicker25.Value = DateTime.Parse(car.BuyTime);
                }
                catch
                {
                }
                textBox26.Text = car.SpecialRequest;
                textBox27.Text = car.DriverRemark;
                //cardid,frameno,motorno,insurance,model
                textBox_model.Text = car.model;
                textBox_frameNO.Text = car.frameNo;
                textBox_motorNO.Text = car.motorNo;
                // An insuranceFlag of 1 checks the box; any other value, 0 included, leaves it
                // clear.
                checkBox_IsInsure.Checked = (car.insuranceFlag == 1 ? true : false);
                textBox_cardId.Text = car.iDNo;

                textBox_bPolicyNo.Text = car.bPolicyNo;
                textBox_bName.Text = car.bName;
                textBox_bIdNo.Text = car.bIdNo;
                textBox_bTel.Text = car.bTel;
                textBox_bCarType.Text = car.bCarType;
                textBox_bCarColour.Text = car.bCarColour;
                textBox_bSCard.Text = car.bSCard;
                textBox_bCarBrand.Text = car.bCarBrand;
                textBox_bFrameNo.Text = car.bFrameNo;
                textBox_bMotorNo.Text = car.bMotorNo;
                textBox_bCarNo.Text = car.bCarNo;
                dateTimePicker_bEffectiveDate.Text = car.bEffectiveDate;
                dateTimePicker_bOverDate.Text = car.bOverDate;
                dateTimePicker_bBuyDate.Text = car.bBuyDate;
                // Empty or null prices are shown as 0.00, so the numeric-only price boxes never
                // start blank.
                textBox_bPolicyPrice.Text = string.IsNullOrEmpty(car.bPolicyPrice) ? "0.00" : car.bPolicyPrice;
                textBox_bCarPrice.Text = string.IsNullOrEmpty(car.bCarPrice) ? "0.00" : car.bCarPrice;
                textBox_bAddress.Text = car.bAddress;
                textBox_bBreak.Text=car.bBreak;


                // Only strings longer than ten characters are parsed as a JSON string array, so a
                // short value such as [] is skipped. Each URL goes to the slot with the same
                // index; for example, two URLs fill slots 1 and 2.
                if (car.bPics.Length > 10)
                {
                    string[] u = JsonConvert.DeserializeObject<string[]>(car.bPics);
                    for (int i = 0;i<u.Length;i++)
                    {
                        mUploadPicList[i].SetUrl(u[i]);
                    }
                }

                // Any user type other than 0 can see the insurance fields but cannot edit them;
                // the picture slots are not disabled here.
                if (FormMain.user.Type != 0)
                {
                    textBox_bPolicyNo.Enabled = false;
                    textBox_bName.Enabled = false;
                    textBox_bIdNo.Enabled = false;
                    textBox_bTel.Enabled = false;
                    textBox_bCarType.Enabled = false;
                    textBox_bCarColour.Enabled = false;
                    textBox_bSCard.Enabled = false;
                    textBox_bCarBrand.Enabled = false;
                    textBox_bFrameNo.Enabled = false;
                    textBox_bMotorNo.Enabled = false;
                    textBox_bCarNo.Enabled = false;
                    dateTimePicker_bEffectiveDate.Enabled = false;
                    dateTimePicker_bOverDate.Enabled = false;
                    dateTimePicker_bBuyDate.Enabled = false;
                    textBox_bPolicyPrice.Enabled = false;
                    textBox_bCarPrice.Enabled = false;
                    textBox_bAddress.Enabled = false;
                    textBox_bBreak.Enabled = false;
                }
            }
            else
            {
                // The car is not in the local list, so the fields keep their designer defaults.
                FormMain.m_mainform.Log(FormStartup.lc.GetStringRes("str_tip_fac_man_2"));
            }
            pictureBoxRefresh.Visible = false;
            this.button1.Enabled = true;
        }

        /// <summary>
        /// Detaches frmMain_onModifyCar from the main form's event, so a closed dialog gets no more
        /// modify notifications.
        /// </summary>
        private void FormCar_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmMain.onModifyCar -= new FormMain.onModifyCarDelegate(frmMain_onModifyCar);
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure, showing a localized message
        /// and moving focus to the offending box. If isModify reports no change it closes without a
        /// server call. Otherwise it sends the rebuilt car to the server and leaves the form open
        /// for the callback to close.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // An empty password is allowed. A non-empty one must be ASCII letters and digits only;
            // on failure its whole text is selected so the user can retype it.
            if (textBoxPWD.Text.Length > 0 && !Regex.IsMatch(textBoxPWD.Text, "^[A-Za-z0-9]+$"))
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_fac_7"));
                textBoxPWD.Focus();
                textBoxPWD.SelectionStart = 0;
                textBoxPWD.SelectionLength = textBoxPWD.Text.Length;
                return;
            }
            // The machine number is required and must pass Pub.checkMachineNo, the same check that
            // buttonCopySN_Click uses.
            if (textBoxMachineNO.Text == "" || !Pub.checkMachineNo(textBoxMachineNO.Text))
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_man_car_3"));
                textBoxMachineNO.Focus();
                return;
            }
            // Spaces are stripped before the empty check, so a car number made only of spaces
            // becomes empty and is rejected.
            if ("" != textBoxCarNO.Text && textBoxCarNO.Text.Contains(" "))
            {
                textBoxCarNO.Text = textBoxCarNO.Text.Replace(" ", "");
            }
            if (textBoxCarNO.Text == "")
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_man_car_4"));
                textBoxCarNO.Focus();
                return;
            }

            // None of the checked text fields may contain a vertical bar.
            if (isContainSplit())
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_man_car_5"));
                return;
            }

            // Nothing was edited, so the form closes as if cancelled and sends no request.
            if (!isModify())
            {
                this.Close();
                return;
            }

            Car newCar = new Car();
            // Starts from a full copy of the baseline so that fields without a control here keep
            // their stored values.
            newCar.Clone(temp);
            newCar.CarNO = textBoxCarNO.Text.Trim();
            newCar.SimNO = textBoxSimNO.Text.Trim();
            newCar.MachineNO = textBoxMachineNO.Text.Trim();
            newCar.MachineType = textBoxMachineType.Text.Trim();
            // A SelectedIndex of -1 means nothing is chosen, so the cloned value is kept. The
            // result is also written to Config.PreProtocol, and the routeway pair below works the
            // same way.
            newCar.Protocol = (this.comboBoxProtocal.SelectedIndex == -1 ? newCar.Protocol : comboBoxProtocal.SelectedIndex);
            Config.PreProtocol = (this.comboBoxProtocal.SelectedIndex == -1 ? newCar.Protocol : comboBoxProtocal.SelectedIndex);
            newCar.Routeway = (this.comboBoxRouteway.SelectedIndex == -1 ? newCar.Routeway : this.comboBoxRouteway.SelectedIndex);
            Config.PreRouteway = (this.comboBoxRouteway.SelectedIndex == -1 ? newCar.Routeway : this.comboBoxRouteway.SelectedIndex);
            newCar.CarBrand = this.comboBoxCarBrand.Text.Trim();
            newCar.CarType = this.comboBox7.Text.Trim();
            newCar.CarColor = this.comboBox8.Text.Trim();
            newCar.InstallPlace = this.textBoxInstallPlace.Text.Trim();
            newCar.InstallPerson = this.textBoxInstallPerson.Text.Trim();
            newCar.BusinessPerson = this.textBoxBusinessPerson.Text.Trim();
            // Dates are shown in local time (the cached car already holds local time) and converted
            // back with localToBj before formatting, so the server always receives the same zone it sent.
            newCar.JoinTime = Pub.localToBj(this.dateTimePickerJoinTime.Value).ToString(Pub.strDateTimeFormat);
            newCar.OverServiceTime = Pub.localToBj(this.dateTimePickerOverServiceTime.Value).ToString(Pub.strDateTimeFormat);
            newCar.CarRemark = this.textBoxCarRemark.Text.Trim();
            newCar.Driver = this.textBox15.Text.Trim();
            newCar.ownerMobile1 = this.textBox16.Text.Trim();
            newCar.ownerMobile2 = this.textBox17.Text.Trim();
            newCar.ownerMobile3 = this.textBox18.Text.Trim();
            newCar.ownerMobile4 = this.textBoxDriver2Tel.Text.Trim();
            newCar.ownerMobile5 = this.textBoxDriver2Mobile.Text.Trim();
            newCar.Password = this.textBoxPWD.Text.Trim();
            newCar.DriverAddress = this.textBox22.Text.Trim();
            newCar.DriverFax = this.textBox23.Text.Trim();        
            newCar.DriverCompany = this.textBox24.Text.Trim();
            // BuyTime is written date-only, converted back to Beijing time like the other dates.
            newCar.BuyTime = Pub.localToBj(dateTimePicker25.Value).ToString("yyyy-MM-dd");
            newCar.SpecialRequest = this.textBox26.Text.Trim();
            newCar.DriverRemark = this.textBox27.Text.Trim();
            //cardid
            newCar.model = textBox_model.Text;
            newCar.frameNo = textBox_frameNO.Text;
            newCar.motorNo = textBox_motorNO.Text;
            newCar.insuranceFlag =checkBox_IsInsure.Checked?1:0;
            newCar.iDNo = textBox_cardId.Text;
            newCar.bPolicyNo = textBox_bPolicyNo.Text;
            newCar.bName = textBox_bName.Text;
            newCar.bIdNo = textBox_bIdNo.Text;
            newCar.bTel = textBox_bTel.Text;
            newCar.bCarType = textBox_bCarType.Text;
            newCar.bCarBrand = textBox_bCarBrand.Text;
            newCar.bSCard = textBox_bSCard.Text;
            newCar.bCarColour = textBox_bCarColour.Text;
            newCar.bFrameNo = textBox_bFrameNo.Text;
            newCar.bMotorNo = textBox_bMotorNo.Text;
            newCar.bCarNo = textBox_bCarNo.Text;
            // The insurance dates go through the same local-to-Beijing conversion and full
            // date-time format as JoinTime.
            newCar.bEffectiveDate =Pub.localToBj(dateTimePicker_bEffectiveDate.Value).ToString(Pub.strDateTimeFormat);
            newCar.bOverDate = Pub.localToBj(dateTimePicker_bOverDate.Value).ToString(Pub.strDateTimeFormat);
            newCar.bBuyDate = Pub.localToBj(dateTimePicker_bBuyDate.Value).ToString(Pub.strDateTimeFormat);
            newCar.bPolicyPrice = textBox_bPolicyPrice.Text;
            newCar.bCarPrice = textBox_bCarPrice.Text;
            newCar.bAddress = textBox_bAddress.Text;
            newCar.bBreak = textBox_bBreak.Text;


            // Only slots that hold a URL are collected, so gaps close up. For example, URLs in
            // slots 1 and 3 become a two-element array, which setCarInfo later loads into slots 1
            // and 2.
            Newtonsoft.Json.Linq.JArray bArray = new Newtonsoft.Json.Linq.JArray();
            for (int i=0;i<mUploadPicList.Count;i++)
            {
                if (!string.IsNullOrEmpty(mUploadPicList[i].Url))
                {
                    bArray.Add(mUploadPicList[i].Url);
                }
            }

            // Serialized without indentation, as a single-line JSON array.
            newCar.bPics = bArray.ToString(Newtonsoft.Json.Formatting.None);






            // Both calls pass a callback; the form stays open until onAddCarCallBack or
            // onModifyCarCallBack closes it on success.
            if (m_fAddCar)
            {
                WebServerThread.WebServer_AddCar(newCar, onAddCarCallBack);
            }
            else
            {
                WebServerThread.WebServer_ModifyCar(newCar, onModifyCarCallBack);
            }
        }

        /// <summary>
        /// Handles the server reply to WebServer_ModifyCar. A null or empty reply is dropped
        /// silently and the form stays open. Otherwise the JSON must hold a boolean ret. On true,
        /// data is converted through JsonCar into a Car that replaces the cached one in
        /// FormMain.user, and the form closes. On false, the msg text and the car number from
        /// objParam, read as a Car, are logged and shown.
        /// </summary>
        public void onModifyCarCallBack(object objParam, string result)
        {
            string str = result;

            if (str == null)
            {
                return;
            }
            if (str.Length == 0)
            {
                return;
            }
            var jobject = Newtonsoft.Json.Linq.JObject.Parse(str);
            bool val = (bool)jobject["ret"];
            if (val)
            {
                Car carData = Car.jsonParse(jobject["data"].ToObject<JsonCar>());
                FormMain.user.UpdateCar(carData);
                FormMain.m_mainform.Log(StrConst.INFO_CAR_MOD_OK + "(" + carData.CarNO + ")");
                this.Close();
            }
            else
            {
                // The null-conditional turns a missing msg into an empty string rather than an
                // exception.
                FormMain.m_mainform.Log(StrConst.INFO_CAR_MOD_FAIL + jobject["msg"]?.ToString() + "(" + (objParam as Car).CarNO + ")");
                MessageBox.Show(StrConst.INFO_CAR_MOD_FAIL + jobject["msg"]?.ToString() + "(" + (objParam as Car).CarNO + ")");
            }
        }

        /// <summary>
        /// Handles the reply the same way as onModifyCarCallBack, except that a successful car is
        /// added to FormMain.user rather than updated.
        /// </summary>
        public void onAddCarCallBack(object objParam, string result)
        {
            string str = result;

            if (str == null)
            {
                return;
            }
            if (str.Length == 0)
            {
                return;
            }
            var jobject = Newtonsoft.Json.Linq.JObject.Parse(str);
            bool val = (bool)jobject["ret"];
            if (val)
            {
                Car carData = Car.jsonParse(jobject["data"].ToObject<JsonCar>());
                FormMain.user.AddCar(carData,true);
                // Collapses the team's tree node when the new car has one; a null team or a null
                // node is skipped.
                if (carData.Team != null && carData.Team.TeamNode != null)
                {
                    carData.Team.TeamNode.Collapse();
                }
                FormMain.m_mainform.Log(StrConst.INFO_CAR_ADD_OK + "(" + carData.CarNO + ")");
                this.Close();
            }
            else
            {
                FormMain.m_mainform.Log(StrConst.INFO_CAR_ADD_FAIL + jobject["msg"]?.ToString() + "(" + (objParam as Car).CarNO + ")");
                MessageBox.Show(StrConst.INFO_CAR_ADD_FAIL + jobject["msg"]?.ToString() + "(" + (objParam as Car).CarNO + ")");
            }
        }

        /// <summary>
        /// Digit filter shared by the SIM and phone boxes. Digits 0 to 9 and the character codes
        /// listed below pass; every other key is replaced by the null character, so the box inserts
        /// nothing.
        /// </summary>
        private void textBox_KeyPress2(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8
                    && e.KeyChar != 1
                    && e.KeyChar != 3
                    && e.KeyChar != 22
                    && e.KeyChar != 24)
                {
                    e.KeyChar = (char)0;
                }
            }
        }

        /// <summary>
        /// Works for keys typed in any child control because KeyPreview is set on the form. Enter
        /// and Escape click the confirm and cancel buttons, which runs their validation or
        /// DialogResult.
        /// </summary>
        private void FormCar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')    //回车
            {
                this.button1.PerformClick();
            }
            else if (e.KeyChar == ((char)27)) //ESC
            {
                this.button2.PerformClick();
            }
        }

        /// <summary>
        /// Returns true at the first control that differs from temp. Text fields are compared by
        /// exact string, combos by selected index, the check box by its flag, and JoinTime and
        /// BuyTime by date only. If every field matches, it rebuilds the picture URL array the same
        /// way button1_Click does and compares that text with temp.bPics.
        /// </summary>
        private bool isModify()
        {
            if (temp.CarNO != textBoxCarNO.Text
                || temp.SimNO != textBoxSimNO.Text
                || temp.MachineNO != textBoxMachineNO.Text
                || temp.MachineType != textBoxMachineType.Text
                || temp.Protocol != comboBoxProtocal.SelectedIndex
                || temp.Routeway != comboBoxRouteway.SelectedIndex
                || temp.CarBrand != comboBoxCarBrand.Text
                || temp.CarType != comboBox7.Text
                || temp.CarColor != comboBox8.Text
                || temp.InstallPlace != textBoxInstallPlace.Text
                || temp.InstallPerson != textBoxInstallPerson.Text
                || temp.BusinessPerson != textBoxBusinessPerson.Text
                || temp.CarRemark != textBoxCarRemark.Text
                || temp.Driver != textBox15.Text
                || temp.ownerMobile1 != textBox16.Text
                || temp.ownerMobile2 != textBox17.Text
                || temp.ownerMobile3 != textBox18.Text
                || temp.ownerMobile4 != textBoxDriver2Tel.Text
                || temp.ownerMobile5 != textBoxDriver2Mobile.Text
                || temp.Password != textBoxPWD.Text
                || temp.DriverAddress != textBox22.Text
                || temp.DriverFax != textBox23.Text
                || temp.DriverCompany != textBox24.Text
                || temp.SpecialRequest != textBox26.Text
                || temp.DriverRemark != textBox27.Text
                || dateTimePickerJoinTime.Value.ToString("yyyy-MM-dd") != dateOnly(temp.JoinTime)
                || dateTimePicker25.Value.ToString("yyyy-MM-dd") != dateOnly(temp.BuyTime)

                /*Cardid,frameNo,motorNo,inured,iDNo*/
                || textBox_model.Text != temp.model
                || textBox_frameNO.Text != temp.frameNo
                || textBox_motorNO.Text != temp.motorNo
                || checkBox_IsInsure.Checked != ((temp.insuranceFlag == 1 ) ? true : false)
                || textBox_cardId.Text != temp.iDNo

                || textBox_bPolicyNo.Text != temp.bPolicyNo
                || textBox_bName.Text != temp.bName 
                || textBox_bIdNo.Text != temp.bIdNo
                || textBox_bTel.Text != temp.bTel
                || textBox_bCarType.Text != temp.bCarType
                || textBox_bCarColour.Text != temp.bCarColour
                || textBox_bSCard.Text != temp.bSCard
                || textBox_bCarBrand.Text != temp.bCarBrand
                || textBox_bFrameNo.Text != temp.bFrameNo
                || textBox_bMotorNo.Text != temp.bMotorNo
                || textBox_bCarNo.Text != temp.bCarNo
                || dateTimePicker_bEffectiveDate.Text != temp.bEffectiveDate
                || dateTimePicker_bOverDate.Text != temp.bOverDate
                || dateTimePicker_bBuyDate.Text != temp.bBuyDate
                || textBox_bPolicyPrice.Text != temp.bPolicyPrice
                || textBox_bCarPrice.Text != temp.bCarPrice
                || textBox_bAddress.Text != temp.bAddress
                || textBox_bBreak.Text != temp.bBreak

                )
            {
                return true;
            }
            else
            {
                Newtonsoft.Json.Linq.JArray bArray = new Newtonsoft.Json.Linq.JArray();
                for (int i = 0; i < mUploadPicList.Count; i++)
                {
                    if (!string.IsNullOrEmpty(mUploadPicList[i].Url))
                    {
                        bArray.Add(mUploadPicList[i].Url);
                    }
                }

                string s = bArray.ToString();
                if (temp.bPics != s)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Cuts a stored date string down to its yyyy-MM-dd part, so the comparison with the picker
        /// ignores the time of day. A string that does not parse is returned unchanged.
        /// </summary>
        private static string dateOnly(string s)
        {
            DateTime d;
            return DateTime.TryParse(s, out d) ? d.ToString("yyyy-MM-dd") : s;
        }

        /// <summary>
        /// Returns true if any listed free-text field contains a vertical bar. The model, frame,
        /// motor, ID-number and insurance fields are not checked.
        /// </summary>
        private bool isContainSplit()
        {
            if (textBoxCarNO.Text.Contains("|")
                || textBoxSimNO.Text.Contains("|")
                || textBoxMachineNO.Text.Contains("|")
                || textBoxMachineType.Text.Contains("|")         
                || comboBoxCarBrand.Text.Contains("|")
                || comboBox7.Text.Contains("|")
                || comboBox8.Text.Contains("|")
                || textBoxInstallPlace.Text.Contains("|")
                || textBoxInstallPerson.Text.Contains("|")
                || textBoxBusinessPerson.Text.Contains("|")        
                || textBoxCarRemark.Text.Contains("|")
                || textBox15.Text.Contains("|")
                || textBox16.Text.Contains("|")
                || textBox17.Text.Contains("|")
                || textBox18.Text.Contains("|")
                || textBoxDriver2Tel.Text.Contains("|")
                || textBoxDriver2Mobile.Text.Contains("|")
                || textBoxPWD.Text.Contains("|")
                || textBox22.Text.Contains("|")
                || textBox23.Text.Contains("|")
                || textBox24.Text.Contains("|")
                || textBox26.Text.Contains("|")
                || textBox27.Text.Contains("|")
                )
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Wired to dateTimePicker25. The inited guard separates construction-time changes from
        /// user edits, and since the guarded block is empty the handler has no effect.
        /// </summary>
        private void dateTimePicker12_ValueChanged(object sender, EventArgs e)
        {
            if (inited)
            {
            }
        }

        /// <summary>
        /// Shared by most input controls. Before a key is processed, ImeManager switches the input
        /// method for the sending control's window handle.
        /// </summary>
        private void textBoxCarNO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ImeManager.ChangeIme((sender as Control).Handle);
        }

        /// <summary>
        /// Copies the car number into the machine number only when the car number passes
        /// Pub.checkMachineNo; otherwise it shows a localized warning and changes nothing.
        /// </summary>
        private void buttonCopySN_Click(object sender, EventArgs e)
        {
            if (Pub.checkMachineNo(textBoxCarNO.Text))
            {
                textBoxMachineNO.Text = textBoxCarNO.Text;
            }
            else
            {
                MessageBox.Show(FormStartup.lc.GetStringRes("str_tip_man_car_6"));
            }
        }

        /// <summary>
        /// Asks the device for its software version, in modify mode only, because a car being added
        /// has no CarID yet. The reply arrives through R_Set_GetInfo under the name SOFTVERSION.
        /// </summary>
        private void button_Swversion_Click(object sender, EventArgs e)
        {
            if (!m_fAddCar)
            {
                FormMain.C_Set_GetInfo(temp.CarID, "SOFTVERSION");
            }
        }

        /// <summary>
        /// Sends the same kind of request for the card ID; R_Set_GetInfo writes the reply into the
        /// read-only textBox_CtrlCardID.
        /// </summary>
        private void button_GetCCID_Click(object sender, EventArgs e)
        {
            if (!m_fAddCar)
            {
                FormMain.C_Set_GetInfo(temp.CarID, "CID");
            }
        }

        /// <summary>
        /// In add mode the car number follows the machine number on every change and overwrites
        /// anything typed there; in modify mode the machine number is read-only.
        /// </summary>
        private void textBoxMachineNO_TextChanged(object sender, EventArgs e)
        {
            if (m_fAddCar)
            {
                textBoxCarNO.Text = textBoxMachineNO.Text;
            }
        }
        /// <summary>
        /// Handles a string reply from the main form whose first character is a status flag. It
        /// unsubscribes itself first, so each subscription handles a single reply. On '1' the rest
        /// is parsed with Car.Parse, copied into temp and into the cached car, and the controls are
        /// refilled. On any other flag the rest is a CarID, and that car is removed from the tree
        /// and from carsTable.
        /// </summary>
        public void showCarDetail(object obj)
        {
            frmMain.onShowCar-=new FormMain.onShowCarDelegate(showCarDetail);
            string carParam = obj as string;
           
            char c = carParam[0];
            if (c == '1')    //成功
            {
                Car newCar = Car.Parse(carParam.Substring(1), false, false);
                // Updating temp makes the refreshed data the new baseline for isModify.
                temp.Clone(newCar);
                Car treeCar = FormMain.user.GetCarByID(newCar.CarID, false);
                treeCar.Clone(newCar);
                labelTeam.Text = newCar.Team.TeamName;
                textBoxCarNO.Text = newCar.CarNO;
                textBoxSimNO.Text = newCar.SimNO;
                textBoxSimNO.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBoxMachineNO.Text = newCar.MachineNO;
                if (m_fAddCar)
                {
                    textBoxMachineNO.ReadOnly = false;
                }
                else
                {
                    textBoxMachineNO.ReadOnly = true;
                }
                textBoxMachineType.Text = newCar.MachineType;
                // Sets up protocol and routeway the same way as setCarInfo: the lists come from
                // Car.PROTOCOL and Car.RoutewayList, and an out-of-range index falls back to 0.
                foreach (string item in Car.PROTOCOL)
                {
                    comboBoxProtocal.Items.Add(item);
                }
                if (newCar.Protocol < comboBoxProtocal.Items.Count)
                {
                    comboBoxProtocal.SelectedIndex = newCar.Protocol;
                }
                else
                {
                    comboBoxProtocal.SelectedIndex = 0;
                }

                foreach (string item in Car.RoutewayList)
                {
                    comboBoxRouteway.Items.Add(item);
                }
                if (comboBoxRouteway.Items.Count == 0)
                {
                    this.comboBoxRouteway.Enabled = false;
                }
                if (newCar.Routeway < comboBoxRouteway.Items.Count)
                {
                    comboBoxRouteway.SelectedIndex = newCar.Routeway;
                }
                else
                {
                    comboBoxRouteway.SelectedIndex = 0;
                }
                comboBoxCarBrand.Text = newCar.CarBrand;
                comboBox7.Text = newCar.CarType;
                comboBox8.Text = newCar.CarColor;
                textBoxInstallPlace.Text = newCar.InstallPlace;
                textBoxInstallPerson.Text = newCar.InstallPerson;
                textBoxBusinessPerson.Text = newCar.BusinessPerson;
                // Unlike setCarInfo, a date that does not parse is ignored here, and the pickers
                // keep their values.
                try
                {
                    dateTimePickerJoinTime.Value = DateTime.Parse(newCar.JoinTime);
                }
                catch
                {
                }
                try
                {
                    dateTimePickerOverServiceTime.Value = DateTime.Parse(newCar.OverServiceTime);
                }
                catch
                {
                }
                textBoxCarRemark.Text = newCar.CarRemark;
                textBox15.Text = newCar.Driver;
                textBox16.Text = newCar.ownerMobile1;
                textBox16.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBox17.Text = newCar.ownerMobile2;
                textBox17.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBox18.Text = newCar.ownerMobile3;
                textBox18.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBoxDriver2Tel.Text = newCar.ownerMobile4;
                textBoxDriver2Tel.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBoxDriver2Mobile.Text = newCar.ownerMobile5;
                textBoxDriver2Mobile.KeyPress += new KeyPressEventHandler(Pub.KeyPress_NumInput);
                textBoxPWD.Text = newCar.Password;
                textBox22.Text = newCar.DriverAddress;
                textBox23.Text = newCar.DriverFax;
                textBox24.Text = newCar.DriverCompany;
                try
                {
                    dateTimePicker25.Value = DateTime.Parse(newCar.BuyTime);
                }
                catch
                {
                }
                textBox26.Text = newCar.SpecialRequest;
                textBox27.Text = newCar.DriverRemark;
                pictureBoxRefresh.Visible = false;
                this.button1.Enabled = true;
            }
            else      //无权限--失败
            {
                // For example, a reply of 042 gives treeID 42; int.Parse throws if the rest is not
                // a number.
                int treeID = int.Parse(carParam.Substring(1)); //请求失败返回Car.CarID
                Car treeCar = FormMain.user.GetCarByID(treeID, false);
                treeCar.Node.Remove();
                FormMain.user.carsTable.Remove(treeCar);
                // Shows the permission message through SetFormStyle, and the refresh indicator is
                // hidden.
                this.SetFormStyle(false, false, false, false, true, "您无权限查看此车辆信息", false);
                pictureBoxRefresh.Visible = false;
            }
        }


        /// <summary>
        /// Handles a result passed as a success flag and a string. On success the string is parsed
        /// with Car.Parse_V4, added to or updated in FormMain.user depending on m_fAddCar, and the
        /// form closes. On failure the string is appended to the add or modify failure message.
        /// </summary>
        private void frmMain_onModifyCar(bool suc, string s)
        {
            if (m_fAddCar)
            {
                if (suc)
                {
                    Car carData = Car.Parse_V4(s);
                    FormMain.user.AddCar(carData,true);
                    FormMain.m_mainform.Log(StrConst.INFO_CAR_ADD_OK + "(" + carData.CarNO + ")");
                    this.Close();
                }
                else
                {
                    MessageBox.Show(StrConst.INFO_CAR_ADD_FAIL + s);
                }
            }
            else
            {
                if (suc)
                {
                    Car carData = Car.Parse_V4(s);
                    FormMain.user.UpdateCar(carData);
                    FormMain.m_mainform.Log(StrConst.INFO_CAR_MOD_OK + "(" + carData.CarNO + ")");
                    this.Close();
                }
                else
                {
                    MessageBox.Show(StrConst.INFO_CAR_MOD_FAIL + s);
                }
            }
        }

        //检查身份证的规范性，这里只允许数字和字母
        private void textBox_cardId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key passes if it is a digit, an ASCII lower-case or upper-case letter, or
            // character code 8; anything else becomes the null character and is not inserted.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if ( e.KeyChar < 'a' || e.KeyChar > 'z')
                {
                    if (e.KeyChar <'A' || e.KeyChar > 'Z')
                    {
                        if (e.KeyChar != 8)
                        {
                            e.KeyChar = (char)0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent; all loading happens in the
        /// constructor, so the body is empty.
        /// </summary>
        private void FormCar_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by the policy-price and car-price boxes. Digits, the dot and character code 8
        /// pass; other keys are blocked by setting Handled rather than by replacing KeyChar.
        /// </summary>
        private void textBox_bPolicyPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar<'0' || e.KeyChar>'9')
            {
                if (e.KeyChar!='.'&& e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Load handler for the first picture slot; its URL is set by setCarInfo, so nothing is
        /// done here.
        /// </summary>
        private void userControl_UploadPic1_Load(object sender, EventArgs e)
        {

        }
      
    }
}
