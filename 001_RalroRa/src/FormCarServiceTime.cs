/*
 * Dialog for changing a car's service expiry date, plus the save path shared with the stop-service
 * and service-permission dialogs. ModifyCar looks up the full car record and builds a new Car from
 * it. It converts the three time fields to Beijing time, applies the caller's change and sends the
 * result. OnModifyCarResult then reads the server reply, and on success updates the local car and
 * the expired-service list. Because change runs after timesToBj, any time it sets must already be
 * Beijing time.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace RalroRa
{
    /// <summary>
    /// 修改车辆的服务到期日期，经 ModifyCar 保存到服务器。
    /// </summary>
    public partial class FormCarServiceTime : FormUntitle
    {
        /// <summary>
        /// The car the dialog was opened for; only its CarID is used when saving.
        /// </summary>
        private Car temp;

        public FormCarServiceTime(Car car)
        {
            InitializeComponent();

            FormStartup.lc.ChangeDialogStr(this, null);
            SetFormStyle(false, false, false, true, false, FormStartup.lc.GetStringRes("str_title_service_time"), false);

            temp = car;
            labelCarNO.Text = car.CarNO;
            DateTime dt;
            // If OverServiceTime is empty or unparseable, the picker keeps its default value.
            if (DateTime.TryParse(car.OverServiceTime, out dt))
            {
                dtPickServiceTime.Value = dt;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The picked date is converted here because this change runs after timesToBj, which
            // would not touch it.
            ModifyCar(temp, newCar => newCar.OverServiceTime = Pub.localToBj(dtPickServiceTime.Value).ToString(Pub.strDateTimeFormat), onModifyCarCallBack);
        }

        public void onModifyCarCallBack(object objParam, string result)
        {
            // An empty suffix and log set to false mean a failure is only shown in a message box.
            if (OnModifyCarResult(result, StrConst.SET_SERVICE_TIME_FAIL, "", false))
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 服务日期、停止服务、服务权限三个窗口共用：先取该车的完整记录，在其副本上做 change 后发送；
        /// 取不到完整记录时只记日志。
        /// </summary>
        internal static void ModifyCar(Car car, Action<Car> change, WebServerThread.OnGetResult callBack)
        {
            Car carByID = FormMain.user.GetCarByID(car.CarID, true);
            // The record is sent only if it is found and isBaseInfo is false. Otherwise nothing is
            // sent and callBack is never called, so the calling dialog stays open.
            if (carByID != null && !carByID.isBaseInfo)
            {
                // Working on a new Car leaves the looked-up record as it is until UpdateCar stores
                // the server's version.
                Car newCar = new Car(carByID);
                timesToBj(newCar);
                change(newCar);
                WebServerThread.WebServer_ModifyCar(newCar, callBack);
            }
            else
            {
                FormMain.m_mainform.Log(FormStartup.lc.GetStringRes("str_tip_fac_man_2"));
            }
        }

        /// <summary>
        /// 把要发送的车辆副本中的入网、购买、服务到期时间转为北京时间（见 toBjTime）；
        /// 批量修改终端信息（FormBatAddCarsInfo）也用它。
        /// </summary>
        internal static void timesToBj(Car newCar)
        {
            newCar.JoinTime = toBjTime(newCar.JoinTime);
            newCar.BuyTime = toBjTime(newCar.BuyTime);
            newCar.OverServiceTime = toBjTime(newCar.OverServiceTime);
        }

        /// <summary>
        /// 缓存中的时间是本地时间，服务器按北京时间保存：发送前像 FormCar 一样转为北京时间。
        /// 空或无法解析的文本原样发送。
        /// </summary>
        private static string toBjTime(string s)
        {
            DateTime dt;
            // Empty or unparseable text fails TryParse and is returned unchanged; for example, ""
            // stays "".
            if (DateTime.TryParse(s, out dt))
            {
                return Pub.localToBj(dt).ToString(Pub.strDateTimeFormat);
            }
            return s;
        }

        /// <summary>
        /// ModifyCar 的回复 {ret, msg, data:JsonCar}：成功时更新本地车辆和过期服务列表并返回 true；
        /// 失败时显示 failText + 服务器消息 + suffix；log 为 true 时（服务权限窗口）还把它记入主窗口日志。
        /// </summary>
        internal static bool OnModifyCarResult(string result, string failText, string suffix, bool log)
        {
            // A null reply shows failText plus suffix, while an empty reply is handled as a lost
            // login.
            if (result == null)
            {
                MessageBox.Show(failText + suffix);
                return false;
            }
            if (result.Length == 0)
            {
                WebServerThread.handleNoLoginException();
                return false;
            }

            JObject jObjects = JObject.Parse(result);
            if (!(bool)jObjects["ret"])
            {
                // string.Concat treats a null msg as empty, so a reply without msg shows just
                // failText plus suffix.
                string msg = string.Concat(failText, (jObjects["msg"] != null ? jObjects["msg"].ToString() : null), suffix);
                if (log)
                    FormMain.m_mainform.Log(msg);
                MessageBox.Show(msg);
                return false;
            }
            // The car in the server's data, not the copy that was sent, is stored locally.
            Car car = Car.jsonParse(jObjects["data"].ToObject<JsonCar>());
            FormMain.user.UpdateCar(car);
            FormMain.m_mainform.Log(string.Concat(StrConst.INFO_CAR_MOD_OK, "(", car.CarNO, ")"));
            // The expired-service list is refreshed because the expiry date or the stop status may
            // have changed.
            FormMain.m_mainform.overSvrListView.getOverServer(-1);
            return true;
        }
    }
}
