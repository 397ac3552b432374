/*
 * Consumes text messages from the TaskServer queue and reads the first two characters as a main
 * type and a sub type. Area-alarm release replies (E then B) are handled here, and E then C
 * replies are dropped. Every other message is forwarded to the main form as MSG_RECV.
 */
using System;
using System.Windows.Forms;

namespace RalroRa
{
    //消息分配
    public class SocketDataDispatch : TaskServer
    {
        public override void analyzer(object msg)
        {
            string smsg = msg as string;
            if (smsg == null || smsg.Length < 2) return;

            try
            {
                char smain = smsg[0];
                char ssub = smsg[1];
                string sBody = smsg.Substring(2);

                switch (smain)
                {
                    case 'E':
                        switch (ssub)
                        {
                            case 'B':               //解除区域报警
                                R_FreeAlarm(sBody);
                                return;
                            case 'C':
                                return;
                        }
                        break;
                }
                m_FormMain.sendMessage(T_MSG.MSG_RECV, smsg, null);
            }
            catch (Exception er)
            {
                FormMain.logger.AddErr( er);
            }
        }

        //////////////////////////////////////////////////////////////////
        //解除区域报警
        private void R_FreeAlarm(string rec)
        {
            // After the one-character status, the body is semicolon-separated with the car ID
            // first. For example, body "05;note" gives status '0', car 5 and note "note".
            string[] arr = rec.Substring(1).Split(new char[] { ';' });
            // A non-numeric ID throws here and is logged by the catch in analyzer.
            int carID = Int32.Parse(arr[0]);

            Car myCar = FormMain.user.GetCarByID(carID);
            // Unknown car IDs are ignored without logging.
            if (myCar == null) return;

            //解除区域报警失败:0xx;/Memo
            if (rec[0] == '0')
            {
                m_FormMain.Log(StrConst.ALARM_FREE_FAIL + myCar.CarNO + StrConst.COMMA + arr[1]);
            }
            //解除区域报警信息不符:21;/Memo
            else if (rec[0] == '2')
            {
                m_FormMain.Log(StrConst.ALARM_FREE_OTHER + myCar.CarNO);
            }
            //解除区域报警成功:02;
            else
            {
                m_FormMain.Log(StrConst.ALARM_FREE_OK + myCar.CarNO);
                // Only a success reply tells the main form to drop the alarm for this car.
                m_FormMain.sendMessage(T_MSG.MSG_DEL_ALARM, myCar.CarID, null);
            }
        }

    }//end of SocketDataDispatch

}
