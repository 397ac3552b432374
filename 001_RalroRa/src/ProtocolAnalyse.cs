/*
 * Keeps a TCP connection to a server and turns the received UTF-8 bytes into text packets framed
 * by Constant.HEAD and Constant.FOOT. Each packet goes to the login handler or to
 * FormMain.dataDis, or both. Start launches two background threads: receive_thread reads the
 * socket and feeds ProcessStream, and guard_thread ticks once a second to send heartbeats or login
 * requests, drop a connection that has been silent too long, and reconnect while ReConn is set.
 * BeginConnect resolves the endpoint and connects asynchronously, reporting through
 * ConnectCallback. Disconnect resets the buffers and counters, closes the socket, and is the
 * common response to any failure. Start must run before BeginConnect, because both connection
 * paths report through the FormMain that Start stores.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Text;
using System.IO;

namespace RalroRa
{
    public class ProtocolAnalyse
    {
        /// <summary>
        /// Null while disconnected; both threads treat a null or unconnected socket as idle.
        /// </summary>
        private Socket m_Socket;

        #region 连接相关

        /// <summary>
        /// Cleared by Stop; both threads test it at the top of each loop.
        /// </summary>
        private bool active;

        /// <summary>
        /// Seconds of silence allowed; guard_thread disconnects once iRecvTime goes past this,
        /// which is on the 91st second without data.
        /// </summary>
        private const int MAX_RECV_TIMEOUT = 90;//数据接受超时

        /// <summary>
        /// The check is greater-than, so a heartbeat or login request goes out every 21 guard
        /// ticks.
        /// </summary>
        private const int MAX_PULSE_C = 20;//发送心跳次数


        //设置为原子操作 
        //每1秒该值+1，有数据过来后设置为0
        //大于90s的时候判断网络不通
        private int iRecvTime;

        //设置为原子操作 
        //每1秒该值+1，大于20s的时候发送心跳
        private int iHeartTime;

        //处理收到的数据
        private Thread recvThread;

        //判断网络连接状态
        private Thread guardThread;

        //是否要重新连接服务器
        public bool ReConn;


        //是否正在连接服务器中
        private bool bConnecting;

        #endregion 连接相关


        /// <summary>
        /// Set only by a call with a host and a nonzero port; reconnects with (null, 0) reuse it,
        /// and guard_thread only reconnects once it is set.
        /// </summary>
        private IPEndPoint m_ipEnd;

        private FormMain m_FormMain;

        /// <summary>
        /// 开始连接服务器
        /// </summary>
        public void Start(FormMain formMain)
        {
            m_FormMain = formMain;

            active = true;

            #region Start Thread
            // Each thread is created only while its field is null; nothing here clears the fields,
            // so later Start calls reuse the first threads.
            if (recvThread == null)
            {
                recvThread = new Thread(receive_thread);
                recvThread.Name = "receive_thread";
                recvThread.Priority = ThreadPriority.Highest;
                recvThread.IsBackground = true;
                recvThread.Start();
            }

            if (guardThread == null)
            {
                guardThread = new Thread(guard_thread);
                guardThread.Name = "guard_thread";
                guardThread.IsBackground = true;
                guardThread.Start();
            }
            #endregion

        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Clearing ReConn as well stops guard_thread from starting a reconnect before it
            // notices that active is false.
            active = false;
            ReConn = false;
            Disconnect();
        }

        /// <summary>
        /// 重新连接服务器
        /// </summary>
        public void BeginConnect(string host, int port)
        {
            // Closing an existing socket first also sends MSG_DISCONN and clears the buffered
            // text.
            if (m_Socket != null)
            {
                Disconnect();
            }

            try
            {
                m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                //只给第一次连接的时候用的
                if (host != null && port != 0)
                {
                    IPAddress ipAddress = null;
                    // A literal address is used as given. A host name is resolved, and the first
                    // IPv4 entry in the DNS answer is kept to match the InterNetwork socket; if
                    // there is no IPv4 entry, ipAddress stays null and the exception below is
                    // thrown.
                    if (!IPAddress.TryParse(host, out ipAddress))
                    {
                        IPHostEntry iphostinfo = Dns.GetHostEntry(host);

                        for (int i = 0; i < iphostinfo.AddressList.Length; i++)
                        {
                            if (iphostinfo.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                            {
                                ipAddress = iphostinfo.AddressList[i];
                                break;
                            }
                        }
                    }
                    if (ipAddress == null)
                    {
                        throw new Exception("IP or host error");
                    }
                    m_ipEnd = new IPEndPoint(ipAddress, port);
                }

                // Set before the async call so guard_thread does not start a second connect while
                // this one is pending; ConnectCallback or Disconnect clears it.
                bConnecting = true;
                // The socket is passed as state, so the callback ends the connect on the socket
                // this attempt created.
                m_Socket.BeginConnect(m_ipEnd, new AsyncCallback(ConnectCallback), m_Socket);
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
                Disconnect();

                // A failed connect is reported as MSG_CONNECT false only before the first
                // successful login; after that, guard_thread retries silently while ReConn is set.
                if (!FormMain.hasLogin)
                {
                    m_FormMain.sendMessage(T_MSG.MSG_CONNECT, false, null);
                }   
            }
        }


        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            bConnecting = false;

            //清除内存缓冲区数据
            sbCache = new StringBuilder();
            // Gives the next connection a full receive timeout.
            Interlocked.Exchange(ref iRecvTime, 0);
            // The heartbeat count restarts too, or the guard thread sends a second login request right
            // after the next connection's own one.
            Interlocked.Exchange(ref iHeartTime, 0);
          
            //关闭已经建立的连接
            // Taken in one step, so a receive and a guard failure that both disconnect close the
            // socket once.
            Socket sock = Interlocked.Exchange(ref m_Socket, null);
            if (sock != null)
            {
                sock.Close();
            }
            // Sent on every call, even when no socket was open.
            m_FormMain.sendMessage(T_MSG.MSG_DISCONN, null, null);
        }


        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket sock = ar.AsyncState as Socket;
                if (sock == null)
                {
                    throw new Exception(FormStartup.lc.GetStringRes("str_tip_pro_an_1"));
                }

                // EndConnect throws when the connect fails, which ends up in the catch below.
                sock.EndConnect(ar);
                bConnecting = false;

                if (sock.Connected)
                {
                    m_FormMain.sendMessage(T_MSG.MSG_CONNECT, true, null);
                }
                else
                {
                    throw new Exception(FormStartup.lc.GetStringRes("str_tip_pro_an_2"));
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                Disconnect();

                if (!FormMain.hasLogin)
                {
                    m_FormMain.sendMessage(T_MSG.MSG_CONNECT, false, null);
                }   
            }
        }


        /// <summary>
        /// One-megabyte receive buffer, reused by every Receive on receive_thread.
        /// </summary>
        private byte[] byCache = new byte[1024 * 1024];
        /// <summary>
        /// Keeps the first bytes of a UTF-8 character that a Receive cut off until the next one.
        /// </summary>
        private Decoder utf8Decoder = Encoding.UTF8.GetDecoder();
        /// <summary>
        /// Reused like byCache; sized for a full byCache plus the bytes the decoder kept.
        /// </summary>
        private char[] chCache = new char[Encoding.UTF8.GetMaxCharCount(1024 * 1024)];
        public void receive_thread()
        {
            //与服务器实现通讯
            while (active)
            {
                try
                {
                    if (m_Socket != null && m_Socket.Connected)
                    {
                        // Blocks until data arrives; a return value of 0 means the peer shut down
                        // the connection.
                        int iCount = m_Socket.Receive(byCache);
                        if (iCount > 0)
                        {
                            // A multi-byte UTF-8 character split across two Receive calls is
                            // decoded whole once its last bytes arrive.
                            string sBuff = new string(chCache, 0, utf8Decoder.GetChars(byCache, 0, iCount, chCache, 0));
                            ProcessStream(sBuff);
                        }
                        else
                        {
                            // The server closed the connection.
                            Disconnect();
                        }
                    }
                    else
                    {
                        // With no connected socket, the loop polls once a second instead of
                        // spinning.
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    FormMain.logger.AddErr(ex, null);
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// 新建一个线程判断连接状态
        /// </summary>
        public void guard_thread()
        {
            while (active)
            {
                try
                {
                    // This one-second tick drives both counters.
                    Thread.Sleep(1000);

                    if (!active)
                        break;

                    if (m_Socket != null && m_Socket.Connected)
                    {
                        Interlocked.Increment(ref iRecvTime);
                        Interlocked.Increment(ref iHeartTime);

                        // Example: when the counter reaches 21, the tick resends the login request
                        // if hasLogin is still false and sends the heartbeat C_Conn_Test
                        // otherwise, and the counter restarts at 0.
                        if (iHeartTime > MAX_PULSE_C)
                        {
                            if (!FormMain.hasLogin)
                            {
                                m_FormMain.C_Conn_Login();
                            }
                            else
                            {
                                m_FormMain.C_Conn_Test();
                            }
                            
                            Interlocked.Exchange(ref iHeartTime, 0);
                        }

                        // Only received data resets iRecvTime (in ProcessStream), so a server that
                        // stays connected but sends nothing is dropped after 91 seconds.
                        if (iRecvTime > MAX_RECV_TIMEOUT)
                        {
                            throw new Exception(FormStartup.lc.GetStringRes("str_tip_pro_an_3"));
                        }
                    }
                    else
                    {
                        // Reconnects only when an endpoint is known, ReConn is true (a successful
                        // login sets it) and no attempt is pending; BeginConnect(null, 0) reuses
                        // m_ipEnd.
                        if (m_ipEnd != null && ReConn && !bConnecting)
                        {
                            BeginConnect(null, 0);
                        }
                    }
                }
                catch (Exception e)
                {
                    FormMain.logger.AddErr(e, null);
                    Disconnect();
                }
            }
        }

        //数据缓冲区
        private StringBuilder sbCache = new StringBuilder();

        //解压缓冲区
        private StringBuilder sbZipCache = new StringBuilder();

        //分析数据流
        private void ProcessStream(string content)
        {
            if (content == null || content.Length == 0)
            {
                return;
            }

            // Any non-empty chunk counts as traffic for the receive timeout, whether or not it
            // completes a packet.
            Interlocked.Exchange(ref iRecvTime, 0);

            // If text is left over from earlier chunks, the new chunk is joined to it before
            // framing; otherwise the chunk is framed directly and only its unframed remainder is
            // buffered.
            if (sbCache.Length > 0)
            {
                AnalyzeWithBuff(content);
            }
            else
            {
                AnalyzeNoBuff(content);
            }
        }


        //分析流数据(有内存缓冲)-try{}catch里面写入log
        private void AnalyzeWithBuff(string content)
        {
            try
            {
                sbCache.Append(content);


                // A buffer no longer than HEAD plus FOOT cannot hold a packet with content, so the
                // method waits for more data.
                while (sbCache.Length > Constant.HEAD.Length + Constant.FOOT.Length)
                {
                    string strContent = sbCache.ToString();

                    // With no HEAD anywhere, the whole buffer is discarded.
                    int iBegain = strContent.IndexOf(Constant.HEAD);
                    if (iBegain < 0)
                    {
                        sbCache.Remove(0, sbCache.Length);
                        return;
                    }

                    // The search starts at the HEAD just found, so the FOOT matched is always the
                    // first one after it.
                    int iEnd = strContent.IndexOf(Constant.FOOT, iBegain);
                    if (iEnd < 0)
                    {
                        //不够一条完整的数据(保留数据)
                        sbCache.Remove(0, iBegain);
                        return;
                    }
                    else
                    {
                        // Example: with HEAD of length h at index 0 and FOOT at index 10, the
                        // packet is the characters from h through 9, with neither marker included.
                        string sPacket = strContent.Substring(iBegain + Constant.HEAD.Length, iEnd - (iBegain + Constant.HEAD.Length));

                        //分析一个包
                        ProcessPacket(sPacket);

                        sPacket = null;
                        // Removes everything through the end of the FOOT, including any text
                        // before the HEAD, so the next pass starts at the following packet.
                        sbCache.Remove(0, iEnd + Constant.FOOT.Length);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged rather than rethrown, so receive_thread keeps running.
                FormMain.logger.AddErr(e, "AnalyzeWithBuff");
            }
        }


        //分析流数据(无内存缓冲)-try{}catch里面写入log
        private void AnalyzeNoBuff(string content)
        {
            try
            {
                // The condition is tested on the shrinking rest of this chunk.
                while (content.Length > Constant.HEAD.Length + Constant.FOOT.Length)
                {
                    int iBegain = content.IndexOf(Constant.HEAD);
                    if (iBegain < 0)
                    {
                        // With no HEAD in the rest of the chunk, that text is dropped without
                        // being buffered.
                        return;
                    }

                    // With a HEAD but no FOOT, the text is buffered from its start, including
                    // anything before the HEAD; AnalyzeWithBuff trims that prefix on the next
                    // chunk.
                    int iEnd = content.IndexOf(Constant.FOOT, iBegain);
                    if (iEnd < 0)
                    {
                        //不够一条完整的数据(保留数据到缓冲区)
                        sbCache.Append(content);
                        return;
                    }
                    else
                    {
                        string sPacket = content.Substring(iBegain + Constant.HEAD.Length, iEnd - (iBegain + Constant.HEAD.Length));

                        //分析一个包
                        ProcessPacket(sPacket);

                        sPacket = null;

                        content = content.Substring(iEnd + Constant.FOOT.Length);
                    }
                }

                // A remainder too short to hold a packet is kept for the next chunk, since it may
                // begin with a partial HEAD.
                if (content.Length > 0)
                {
                    sbCache.Append(content);
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, "AnalyzeNoBuff");
            }
        }

        //分析包
        private void ProcessPacket(string content)
        {
            // A packet needs at least a type character and a subtype character.
            if (content == null || content.Length < 2)
            {
                return;
            }

            try
            {
                char cType = content[0];
                char cSubType = content[1];
                string str = content.Substring(2);

                // An 'A','F' login reply is handled here and then also passed to dataDis; 'C','O'
                // packets are dropped; every other packet, 'C','Q' included, goes only to dataDis.
                if (cType == 'A')
                {
                    if (cSubType == 'F')
                    {
                        R_Login_V4(str);
                    }
                }
                else if (cType == 'C')
                {
                    switch (cSubType)
                    {
                        case 'Q':
                            break;
                        case 'O':
                            return;
                    }
                }
                FormMain.dataDis.AddMsg(content);

            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
            }
        }



        //登陆返回
        private void R_Login_V4(string rec)
        {
            try
            {
                // The first payload character is the result: '1' means success, '4' maps to
                // CONN_VERSION_LOW, '3' to CONN_LOGIN_FAIL, and any other value to CONN_ERR_HOST.
                char cR = rec[0];
                switch (cR)
                {
                    case '1':
                        {
                            // Only a successful login turns ReConn on, which is what lets
                            // guard_thread reconnect later.
                            ReConn = true;

                            FormMain.hasLogin = true;

                            //保存账户信息
                            if (Config.AutoLogin)
                            {
                                // With AutoLogin the password is saved; otherwise an empty string
                                // is saved in its place.
                                Config.AddLogin(FormMain.user.Host, FormMain.user.iPort, FormMain.user.WebHost, FormMain.user.iWebPort, FormMain.user.Type, FormMain.user.Name, FormMain.user.Pw);
                            }
                            else
                            {
                                Config.AddLogin(FormMain.user.Host, FormMain.user.iPort, FormMain.user.WebHost, FormMain.user.iWebPort, FormMain.user.Type, FormMain.user.Name, "");
                            }
                            RalroRa.User user = FormMain.user;

                            // The team tree and lookup tables are emptied before rebuilding, so
                            // logging in again after a reconnect does not duplicate entries.
                            user.TeamList.Clear();
                            user.teamsTable.Clear();
                            if (user.TeamRoot != null)
                            {
                                user.TeamRoot.children.Clear();
                            }
                            user.carsTable.Clear();

                            // The text after the result character is NUL-separated: [0] user or
                            // root team, [1] teams, [2] cars, and an optional [3] team count.
                            // Fields 0 to 2 are indexed directly, so a reply with fewer than three
                            // fields throws and the catch below logs it.
                            string[] tmpStr = rec.Substring(1).Split('\0');

                            //车队
                            if (tmpStr[0] != string.Empty)
                            {
                                // Admin and User accounts get a new root team named after the
                                // user; other types parse field 0 as the root team, at depth 1,
                                // and register it in the tables.
                                if (user.Type == UserType.Admin || user.Type == UserType.User)
                                {
                                    //用户信息
                                    user.Update(tmpStr[0]);
                                    FormMain.user.TeamRoot = new Team();
                                    FormMain.user.TeamRoot.TeamName = FormMain.user.Name;
                                }
                                else
                                {
                                    Team team = Team.Parse(tmpStr[0], false);
                                    team.deepth = 1;
                                    FormMain.user.TeamRoot = team;
                                    user.teamsTable.Add(team.TeamID, team);
                                    user.TeamList.Add(team);

                                    user.Update(team);
                                }
                            }

                            //车队集合
                            List<RalroRa.Team> listTeams = null;
                            if (tmpStr[1] != string.Empty)
                            {
                                listTeams = Team.getTeamList(tmpStr[1], true);
                                user.addTeamsToParent(user.TeamRoot, listTeams);
                            }

                            List<RalroRa.Car> listCars = null;
                            if (tmpStr[2] != string.Empty)
                            {
                                listCars = Car.getCarsList(tmpStr[2], true);
                                user.addCarsToParent(user.TeamRoot, listCars);
                                user.TeamRoot.childCarsState = 0;
                            }

                            if (tmpStr.Length > 3)
                            {
                                // A non-numeric count throws here and ends the success path before
                                // the tree is sent.
                                user.teamAllCount = Int32.Parse(tmpStr[3]);
                            }

                            // Totals are computed only after every team and car has been attached
                            // to the root.
                            FormMain.user.TeamRoot.carAllNum = FormMain.user.TeamRoot.getAllCarCount();
                            FormMain.user.TeamRoot.OnlineAllCount = FormMain.user.TeamRoot.getAllOnlineCount();

                            m_FormMain.sendMessage(T_MSG.MSG_UPDATE_TEAMNODE, FormMain.user.TeamRoot, "211");

                            // Screen accounts send a heartbeat and refresh the online state as
                            // soon as the tree is loaded.
                            if (user.Type == UserType.Screen)
                            {
                                C_Conn_Test();
                                FormMain.m_mainform.carListView.CheckOnline(FormMain.user.TeamRoot, true);
                            }

                            DownloadCarsOver();
                        }
                        break;

                    case '4':
                        {
                            m_FormMain.Log(StrConst.CONN_VERSION_LOW);
                            if (m_FormMain.m_FormLogin != null)
                            {
                                m_FormMain.m_FormLogin.thread_showInfo(true, StrConst.CONN_VERSION_LOW);
                            }
                        }
                        break;

                    case '3':
                        {
                            m_FormMain.Log(StrConst.CONN_LOGIN_FAIL);
                            if (m_FormMain.m_FormLogin != null)
                            {
                                m_FormMain.m_FormLogin.thread_showInfo(true, StrConst.CONN_LOGIN_FAIL);
                            }
                        }
                        break;

                    default:
                        {
                            m_FormMain.Log(StrConst.CONN_ERR_HOST);
                            if (m_FormMain.m_FormLogin != null)
                            {
                                m_FormMain.m_FormLogin.thread_showInfo(true, StrConst.CONN_ERR_HOST);
                            }
                        }
                        break;
                }

                // Every non-success result turns off reconnecting and closes the connection.
                if (cR != '1')
                {
                    ReConn = false;
                    Disconnect();
                }
            }
            catch (Exception e)
            {
                FormMain.logger.AddErr(e, null);
            }
        }


        //下载车辆信息成功
        private void DownloadCarsOver()
        {
            m_FormMain.sendMessage(T_MSG.MSG_LOGIN, null, null);
        }


        /// <summary>
        /// 报警下载
        /// </summary>
        /// <param name="rec"></param>
        private void R_FreeAlarm(string rec)
        {
            // Payload layout: a result character, then NUL-separated fields with the car id first;
            // an id that is not numeric throws, and an unknown id makes the method return
            // silently.
            string[] tmpStr = rec.Substring(1).Split('\0');
            int iCarId = int.Parse(tmpStr[0]);

            Car car = FormMain.user.GetCarByID(iCarId, false);
            if (car == null)
            {
                return;
            }
            // '0' logs a failure with the reason in field 1, '2' logs ALARM_FREE_OTHER, and any
            // other value counts as success and also sends MSG_DEL_ALARM with the car id.
            if (rec[0] == '0')
            {
                m_FormMain.Log(StrConst.ALARM_FREE_FAIL + car.CarNO + StrConst.COMMA + tmpStr[1]);
            }
            else if (rec[0] == '2')
            {
                m_FormMain.Log(StrConst.ALARM_FREE_OTHER + car.CarNO);
            }
            else
            {
                m_FormMain.Log(StrConst.ALARM_FREE_OK + car.CarNO);
                m_FormMain.sendMessage(T_MSG.MSG_DEL_ALARM, car.CarID, null);       
            }
        }


        /// <summary>
        /// 发送//心跳包
        /// </summary>
        public void C_Conn_Test()
        {      
            Send(Constant.CONN_TEST);
        }  

        /// <summary>
        /// 发送报警下载指令
        /// </summary>
        public void C_Alarm_DownLoad()
        {      
            m_FormMain.Log(FormStartup.lc.GetStringRes("str_tip_pro_an_7") + "...");
          
            // The frame is HEAD, then "EC", then FOOT.
            StringBuilder sb = new StringBuilder(Constant.HEAD);
            sb.Append('E');
            sb.Append('C');
            sb.Append(Constant.FOOT);

            Send(sb.ToString());
        }


        /// <summary>
        /// 发送下载车辆指令
        /// </summary>
        private void C_Info_DownLoadTeamCars(List<Team> tList)
        {
            #region
            StringBuilder sb = new StringBuilder();
            sb.Append(Constant.HEAD);
            sb.Append('C');
            sb.Append('L');
            // Team ids are joined by commas with no trailing comma: ids 3 and 7 give HEAD +
            // "CL3,7" + FOOT.
            for (int i = 0; i < tList.Count; i++)
            {
                if (i != 0)
                {
                    sb.Append(',');
                }
                sb.Append(tList[i].TeamID);
            }
            sb.Append(Constant.FOOT);
            Send(sb.ToString());
            #endregion
        }


        /// <summary>
        /// 向服务器发送协议
        /// </summary>
        /// <param name="msg"></param>
        public bool Send(string msg)
        {
            try
            {
                // Encoding happens outside the lock; the lock only stops concurrent sends from
                // interleaving bytes on the socket.
                byte[] ba = System.Text.Encoding.UTF8.GetBytes(msg);
                lock (syncObj)
                {
                    // True only when Send accepted every byte; a null m_Socket throws here and is
                    // treated as a failure below.
                    return (m_Socket.Send(ba) == ba.Length);
                }
            }
            catch (Exception ex)
            {
                FormMain.logger.AddErr(ex, null);
                // Any send failure closes the connection, which leaves any reconnect to
                // guard_thread.
                Disconnect();

                return false;
            }
        }


        /// <summary>
        /// Serializes Send only.
        /// </summary>
        private object syncObj = new object();
    }

}
