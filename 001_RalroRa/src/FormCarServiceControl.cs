/*
 * Dialog that sets whether a car is free and whether its service is stopped, saving both through
 * FormCarServiceTime.ModifyCar. The constructor fills the controls from the given car. OK passes a
 * change that copies the check box and radio choice onto the car ModifyCar builds. The dialog
 * closes with OK only when OnModifyCarResult reports success.
 */
using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 修改服务权限（管理员）：车辆是否免费和服务状态，经 ModifyCar 保存到服务器。
    /// </summary>
    public partial class FormCarServiceControl : FormUntitle
    {
        /// <summary>
        /// Only its CarID is used when saving, since ModifyCar fetches the full record itself.
        /// </summary>
        private Car temp;

        public FormCarServiceControl(Car car)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_service_control"), false);

            // 选项文字取 Car.SERVICE_STATUS（下标即状态值），为空时保留默认文字
            if (Car.SERVICE_STATUS[(int)Policy.CarStatus.stopnot] != "")
                radioNormal.Text = Car.SERVICE_STATUS[(int)Policy.CarStatus.stopnot];
            if (Car.SERVICE_STATUS[(int)Policy.CarStatus.stoped] != "")
                radioStoped.Text = Car.SERVICE_STATUS[(int)Policy.CarStatus.stoped];

            temp = car;
            labelCarNO.Text = car.CarNO;
            checkBoxFree.Checked = car.isFree;
            // Any Stoped value other than stoped selects the normal option, so pressing OK would
            // save it as stopnot.
            if (car.Stoped == (int)Policy.CarStatus.stoped)
                radioStoped.Checked = true;
            else
                radioNormal.Checked = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FormCarServiceTime.ModifyCar(temp, newCar =>
            {
                newCar.isFree = checkBoxFree.Checked;
                // These edits go onto the Car that ModifyCar builds from the full record, not onto
                // temp.
                newCar.Stoped = radioStoped.Checked ? (int)Policy.CarStatus.stoped : (int)Policy.CarStatus.stopnot;
            }, onModifyCarCallBack);
        }

        public void onModifyCarCallBack(object objParam, string result)
        {
            // Passing log as true also writes a failure to the main window log, and the car number
            // is appended in parentheses.
            if (FormCarServiceTime.OnModifyCarResult(result, StrConst.INFO_CAR_MOD_FAIL, "(" + (objParam as Car).CarNO + ")", true))
                DialogResult = DialogResult.OK;
        }
    }
}
