using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 修改服务权限（管理员）：车辆是否免费和服务状态，经 ModifyCar 保存到服务器。
    /// </summary>
    public partial class FormCarServiceControl : FormUntitle
    {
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
            if (car.Stoped == (int)Policy.CarStatus.stoped)
                radioStoped.Checked = true;
            else
                radioNormal.Checked = true;
        }

        /// <summary>
        /// 先取该车的完整记录，在其副本上改免费标志和服务状态后发送；取不到完整记录时只记日志。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Car carByID = FormMain.user.GetCarByID(temp.CarID, true);
            if (carByID != null && !carByID.isBaseInfo)
            {
                Car newCar = new Car(carByID);
                newCar.JoinTime = toBjTime(newCar.JoinTime);
                newCar.BuyTime = toBjTime(newCar.BuyTime);
                newCar.OverServiceTime = toBjTime(newCar.OverServiceTime);
                newCar.isFree = checkBoxFree.Checked;
                newCar.Stoped = radioStoped.Checked ? (int)Policy.CarStatus.stoped : (int)Policy.CarStatus.stopnot;
                WebServerThread.WebServer_ModifyCar(newCar, new WebServerThread.OnGetResult(onModifyCarCallBack));
            }
            else
            {
                FormMain.m_mainform.Log(FormStartup.lc.GetStringRes("str_tip_fac_man_2"));
            }
        }

        /// <summary>
        /// 缓存中的时间是本地时间，服务器按北京时间保存：发送前像 FormCar 一样转为北京时间。
        /// 空或无法解析的文本原样发送。
        /// </summary>
        private static string toBjTime(string s)
        {
            DateTime dt;
            if (DateTime.TryParse(s, out dt))
            {
                return Pub.localToBj(dt).ToString(Pub.strDateTimeFormat);
            }
            return s;
        }

        /// <summary>
        /// ModifyCar 的回复 {ret, msg, data:JsonCar}：成功时更新本地车辆和过期服务列表并关闭窗口
        /// </summary>
        public void onModifyCarCallBack(object objParam, string result)
        {
            if (result == null)
            {
                MessageBox.Show(string.Concat(StrConst.INFO_CAR_MOD_FAIL, "(", (objParam as Car).CarNO, ")"));
                return;
            }
            if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException();
                return;
            }

            JObject jObjects = JObject.Parse(result);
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
                FormMain.m_mainform.overSvrListView.getOverServer(-1);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
