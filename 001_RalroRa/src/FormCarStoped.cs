/*
 * Shows one car's plate number and service state as two radio buttons. On confirm it hands the car
 * to FormCarServiceTime.ModifyCar with a lambda that sets only Stoped, and the dialog closes with
 * OK only when OnModifyCarResult accepts the reply.
 */
using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 修改车辆的服务状态（正常 / 停止服务，Policy.CarStatus），经 ModifyCar 保存到服务器。
    /// </summary>
    public partial class FormCarStoped : FormUntitle
    {
        private Car temp;

        public FormCarStoped(Car car)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_service_status"), false);

            // 选项文字取 Car.SERVICE_STATUS（下标即状态值），为空时保留默认文字
            if (Car.SERVICE_STATUS[(int)Policy.CarStatus.stopnot] != "")
                radioNormal.Text = Car.SERVICE_STATUS[(int)Policy.CarStatus.stopnot];
            if (Car.SERVICE_STATUS[(int)Policy.CarStatus.stoped] != "")
                radioStoped.Text = Car.SERVICE_STATUS[(int)Policy.CarStatus.stoped];

            temp = car;
            labelCarNO.Text = car.CarNO;
            // Any Stoped value other than stoped, unknown ones included, preselects the normal
            // option.
            if (car.Stoped == (int)Policy.CarStatus.stoped)
                radioStoped.Checked = true;
            else
                radioNormal.Checked = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The lambda reads the radio state whenever ModifyCar invokes it: stop checked gives
            // stoped, anything else gives stopnot.
            FormCarServiceTime.ModifyCar(temp, newCar => newCar.Stoped = radioStoped.Checked ? (int)Policy.CarStatus.stoped : (int)Policy.CarStatus.stopnot, onModifyCarCallBack);
        }

        public void onModifyCarCallBack(object objParam, string result)
        {
            // On false, DialogResult stays unset, so the dialog remains open for another try or
            // cancel.
            if (FormCarServiceTime.OnModifyCarResult(result, StrConst.SET_STOPED_FAIL, "", false))
                DialogResult = DialogResult.OK;
        }
    }
}
