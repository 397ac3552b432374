/*
 * Runs an auto-update window. It fetches the server's update list, keeps the entries whose local
 * version is missing or older, lists them, downloads each one to a ".bak" file on a background
 * thread, and then swaps those files into place. The worker reports progress and completion to the
 * UI thread only through sendMessage, which posts to handleMessage. The Next button's caption
 * serves as the wizard's state. All visible text comes from hashTable, which GetResStr fills for
 * str_lang before SetResStr applies it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Net;
using System.IO;

namespace TellaDex
{
    public partial class FormMain : Form
    {
        public static RalroRa.Logger logger = new RalroRa.Logger();
        /// <summary>
        /// Picks the string table in GetResStr: "en-US" and "zh-Hant" have their own tables, and
        /// any other value falls back to simplified Chinese.
        /// </summary>
        public static String str_lang = "zh-Hans";
        /// <summary>
        /// Raw text of the last update list fetched from the server; downloadOK saves it as the
        /// local update file once every file is in place.
        /// </summary>
        public static String remoteUpdateXml = "";
        /// <summary>
        /// Maps UI keys to display strings; every handler looks texts up here, so each language
        /// table must define the same keys.
        /// </summary>
        public Hashtable hashTable = new Hashtable();
        /// <summary>
        /// Remote nodes that need updating; it stays null until a list has been fetched, and
        /// RefreshUpdateResult treats null like an empty list.
        /// </summary>
        public List<UpdateNode> m_UpdateList;

        /// <summary>
        /// Message kinds passed from the worker thread to the UI thread.
        /// </summary>
        public enum T_MSG
        {
            MSG_UPDATE_OK = 0,
            MSG_UPDATE_FAIL = 1,
            MSG_UPDATE_STEP = 2,
        }

        /// <summary>
        /// Matches handleMessage so it can be queued with BeginInvoke.
        /// </summary>
        private delegate void InvokeMessage(T_MSG msg, object wParam, object lParam);

        public void sendMessage(T_MSG msg, object wParam, object lParam)
        {
            try
            {
                InvokeMessage d = new InvokeMessage(handleMessage);
                // BeginInvoke queues the call on the form's UI thread and returns at once, so the
                // worker never touches controls itself; any exception, such as when the form has
                // no window handle any more, is swallowed.
                this.BeginInvoke(d, new object[] { msg, wParam, lParam });
            }
            catch (Exception) { }
        }

        private void handleMessage(T_MSG msg, object wParam, object lParam)
        {
            switch (msg)
            {
                case T_MSG.MSG_UPDATE_STEP:
                    {
                        // For a step message, wParam is the file's index in m_UpdateList (and in
                        // the list view) and lParam is its percentage.
                        int iFileIndex = (int)wParam;
                        int iComplete = (int)lParam;
                        if (iFileIndex < ListviewUpdate.Items.Count)
                        {
                            ListviewUpdate.Items[iFileIndex].SubItems[2].Text = iComplete.ToString() + "%";
                            ListviewUpdate.Select();
                            ListviewUpdate.Items[iFileIndex].Selected = true;
                            ListviewUpdate.Items[iFileIndex].EnsureVisible();
                            // The progress bar counts finished files rather than bytes: with 3
                            // files, Maximum is 3, and file index 2 reaching 100% sets Value to 3.
                            if (iComplete >= 100)
                            {
                                pbDownFile.Value = iFileIndex + 1;
                            }
                        }
                    } break;
                case T_MSG.MSG_UPDATE_OK:
                    {
                        downloadOK();
                    } break;
                case T_MSG.MSG_UPDATE_FAIL:
                    {
                        downloadFail();
                    } break;
            }
        }

        public FormMain()
        {

            // Controls must exist before SetResStr writes their texts, and the table must be
            // filled first, so these three calls stay in this order.
            InitializeComponent();
            GetResStr(str_lang);
            SetResStr();
            // Turns off the HTTP 100-Continue handshake and raises the per-host connection limit
            // for all requests made by this process.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.DefaultConnectionLimit = 256;

            // APP_PATH gets a trailing backslash because GetLocalPath appends file names to it
            // directly.
            Config.APP_PATH = Application.StartupPath + "\\";
            Config.loadConfigFile();
            Config.loadServerPath();
            Config.loadUpdateFile();
            logger.Start();
        }



        /// <summary>
        /// Starts the list request without blocking; OnGetResult receives the reply, and the form
        /// is passed along as the control.
        /// </summary>
        private void AsyncGetUpdateList()
        {
            try
            {
                HttpRequest.AsyncHttpParam asyncParam = new HttpRequest.AsyncHttpParam();
                asyncParam.method = "GET";
                asyncParam.url = Config.webRoot + Config.REMOTE_UPDATE_FILE;
                asyncParam.control = (Control)this;
                asyncParam.onGetResult = new HttpRequest.OnGetResult(OnGetResult);
                HttpRequest.AsyncHttpWebRequest(asyncParam);
            }
            catch (Exception ex)
            {
                logger.AddErr(ex);
            }
        }

        public void OnGetResult(Object objParam, String result)
        {
            try
            {
                remoteUpdateXml = result;
                // A remote node is kept when no local record has its name, or when the local
                // version compares lower than the remote one.
                List<UpdateNode> list = Config.parseUpdateFile(result);
                m_UpdateList = new List<UpdateNode>();
                foreach (UpdateNode node in list)
                {
                    UpdateNode localNode = Config.getLocalUpdateNode(node.Name);
                    if (localNode == null
                        || localNode.Version.CompareTo(node.Version) < 0)
                    {
                        m_UpdateList.Add(node);
                    }
                }
                // This handler refreshes the controls directly.
                RefreshUpdateResult();
            }
            catch (Exception ex) { logger.AddErr(ex); }
        }

        /// <summary>
        /// Blocking variant used when the updater is not self-started; an empty webRoot or a null
        /// reply leaves m_UpdateList null, so the caller closes the form.
        /// </summary>
        private void SyncGetUpdateList()
        {
            try
            {
                if (Config.webRoot.Length == 0)
                {
                    return;
                }
                String m_strUrl = Config.webRoot + Config.REMOTE_UPDATE_FILE;
                String result = HttpRequest.SyncHttpReqeust(m_strUrl);
                if (result == null) return;
                remoteUpdateXml = result;
                List<UpdateNode> list = Config.parseUpdateFile(result);
                m_UpdateList = new List<UpdateNode>();
                foreach (UpdateNode node in list)
                {
                    UpdateNode localNode = Config.getLocalUpdateNode(node.Name);
                    if (localNode == null
                        || localNode.Version.CompareTo(node.Version) < 0)
                    {
                        m_UpdateList.Add(node);
                    }
                }
            }
            catch (Exception ex) { logger.AddErr(ex); }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            TopMost = true;
            Activate();
            // When self-started, a "checking" panel is shown and the list is fetched
            // asynchronously; otherwise the check blocks, and RefreshUpdateResult closes the
            // window if nothing needs updating.
            if (Config.bSelfStart)
            {
                lblInfo.Text = hashTable["lblInfo"].ToString();

                panel1.Visible = true;
                panel2.Visible = false;

                btnNext.Visible = false;
                AsyncGetUpdateList();


            }
            else
            {
                SyncGetUpdateList();
                RefreshUpdateResult();
            }
        }

        private void RefreshUpdateResult()
        {
            // With nothing to update, a self-started run shows an "up to date" message with an
            // Exit button, and any other run just closes.
            if (m_UpdateList == null || m_UpdateList.Count == 0)
            {
                if (Config.bSelfStart)
                {
                    lblInfo.Text = hashTable["lblInfo2"].ToString();
                    btnCancel.Text = hashTable["btnCancel2"].ToString();
                }
                else Close();
                return;
            }
            // Each row carries the name, the size text, and a percentage column that starts at
            // "0%" and is later updated by index in handleMessage.
            ListviewUpdate.Items.Clear();
            foreach (UpdateNode node in m_UpdateList)
            {
                ListViewItem item = new ListViewItem(node.Name);
                item.SubItems.Add(node.Size);
                item.SubItems.Add("0%");
                ListviewUpdate.Items.Add(item);
            }
            pbDownFile.Minimum = 0;
            pbDownFile.Maximum = m_UpdateList.Count;
            // The file count is prefixed to the tip text, for example 3 followed by the str_tip_3
            // string.
            lblInfo.Text = m_UpdateList.Count.ToString() + hashTable["str_tip_3"].ToString();

            // Setting the caption to btnNext2 is what lets btnNext_Click switch to the file-list
            // panel on the next click.
            btnNext.Text =hashTable["btnNext2"].ToString();
            btnNext.Visible = true;
        }

        /// <summary>
        /// Returns true only when no process with this name is left. If some are found, the user is
        /// asked; on Yes they are killed, and after a one-second pause the check runs again. A No
        /// answer or an exception returns false.
        /// </summary>
        private bool KillProcess(string processName)
        {
            try
            {
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);
                if (processes.Length > 0)
                {
                    if (MessageBox.Show(hashTable["str_tip_1"].ToString(), hashTable["str_tip_2"].ToString(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        foreach (System.Diagnostics.Process process in processes)
                        {
                            process.Kill();
                        }
                        System.Threading.Thread.Sleep(1000);
                        return KillProcess(processName);
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.AddErr(ex);
            }
            return false;
        }

        private bool StartProcess(string processPath)
        {
            try
            {
                Process.Start(processPath);

            }
            catch (Exception ex)
            {
                logger.AddErr(ex);
            }
            return false;
        }

        /// <summary>
        /// Runs on the UI thread after every file has been downloaded to a ".bak" file. The main
        /// program must be stopped first, because the live files are deleted and replaced.
        /// </summary>
        private void downloadOK()
        {
            try
            {
                lbState.Text = hashTable["lbState2"].ToString();
                if (KillProcess("GPS_Client"))
                {
                    foreach (UpdateNode node in m_UpdateList)
                    {
                        string localPath = GetLocalPath(node.Name);
                        string tempPath = localPath + ".bak";
                        if (File.Exists(localPath))
                        {
                            File.Delete(localPath);
                        }
                        if (File.Exists(tempPath))
                        {
                            // The downloaded copy becomes the live file; a missing ".bak" aborts
                            // the remaining files and shows the error.
                            File.Move(tempPath, localPath);
                        }
                        else throw new Exception("更新文件:" + node.Name + "失败!");
                        // The local record for this name is replaced by the remote node, so later
                        // version checks see the new version.
                        UpdateNode localNode = Config.getLocalUpdateNode(node.Name);
                        if (localNode != null) Config.localUpdateList.Remove(localNode);
                        Config.localUpdateList.Add(node);
                    }
                    Config.saveUpdateFile(remoteUpdateXml);
                    lbState.Text = hashTable["lblInfo1"].ToString();
                    btnNext.Visible = false;
                    btnCancel.Text = hashTable["btnCancel1"].ToString();
                }
                else
                {
                    throw new Exception("主程序正在运行，更新失败!");
                }
            }
            catch (Exception ex)
            {
                // On any failure the message is shown and Next becomes Retry; btnNext_Click
                // accepts that caption to start the whole download again.
                lbState.Text = ex.Message;
                btnNext.Text = hashTable["btnNext1"].ToString();
                btnNext.Enabled = true;
            }
        }

        /// <summary>
        /// Resolves a remote file name inside the application folder and rejects names that point
        /// outside it or at the folder itself. With APP_PATH "C:\App\", "bin\a.dll" gives
        /// "C:\App\bin\a.dll", "..\a.dll" resolves to "C:\a.dll" and throws, and an empty name
        /// resolves to the folder itself and throws.
        /// </summary>
        private static string GetLocalPath(string name)
        {
            string basePath = Path.GetFullPath(Config.APP_PATH);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Config.APP_PATH + name);
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)
                || fullPath.Length == basePath.Length)
            {
                throw new Exception("无效的文件名:" + name);
            }
            return fullPath;
        }

        private void downloadFail()
        {
            btnNext.Text = hashTable["btnNext1"].ToString();
            btnNext.Enabled = true;
        }
        /// <summary>
        /// Cleared by Cancel and checked by the worker before each file.
        /// </summary>
        private bool bActive;
        /// <summary>
        /// Index of the file being downloaded; the worker sets it before each download so
        /// onDownload can tag progress reports.
        /// </summary>
        private int m_iCurPos;
        /// <summary>
        /// Progress callback given to HttpRequest.DownloadFile; iValue is shown as the current
        /// file's percentage.
        /// </summary>
        public void onDownload(int iValue)
        {
            sendMessage(T_MSG.MSG_UPDATE_STEP, m_iCurPos, iValue);
        }
        private Thread thread = null;
        private void UpdateThread()
        {
            try
            {
                int size = m_UpdateList.Count;
                for (int i = 0; i < size; i++)
                {
                    if (bActive == false) break;
                    m_iCurPos = i;
                    UpdateNode node = m_UpdateList[i];
                    // The download URL is webRoot plus REMOTE_FILE_PATH plus the node's Url, or
                    // its Name when Url is empty.
                    string url = Config.webRoot+Config.REMOTE_FILE_PATH;
                    if (node.Url.Length > 0) url += node.Url;
                    else url += node.Name;

                    // Downloads go to a ".bak" file next to the target, so live files are
                    // untouched until downloadOK swaps them in.
                    string localPath = GetLocalPath(node.Name) + ".bak";
                    if (!HttpRequest.DownloadFile(url, localPath, onDownload))
                    {
                        throw new Exception("下载文件失败:" + url);
                    }
                }

                sendMessage(T_MSG.MSG_UPDATE_OK, null, null);
            }
            catch (Exception ex)
            {
                logger.AddErr(ex);
                sendMessage(T_MSG.MSG_UPDATE_FAIL, null, null);
            }
            finally
            {
                // Clearing the field tells btnCancel_Click there is no worker left to abort.
                thread = null;
            }
        }

        /// <summary>
        /// The caption decides the action. "Update" switches from the info panel to the file list;
        /// "Next" or "Retry" starts a download.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            
            if (btnNext.Text == hashTable["btnNext2"].ToString())
            {
                panel1.Visible = false;
                panel2.Visible = true;
                btnNext.Text = hashTable["btnNext"].ToString();

                return;
            }
            if (btnNext.Text == hashTable["btnNext"].ToString() || btnNext.Text == hashTable["btnNext1"].ToString())
            {
                lbState.Text =hashTable["lbState1"].ToString();
                // Next stays disabled while the worker runs; downloadFail or a failed downloadOK
                // re-enables it as Retry.
                btnNext.Enabled = false;

                bActive = true;
                thread = new Thread(new ThreadStart(UpdateThread));
                // A background thread does not keep the process alive if the window closes.
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            bActive = false;
            if (thread != null)
            {
                thread.Abort();
                thread = null;
            }
            Close();

            // After a completed update the Cancel button reads "Complete", and the main program is
            // restarted from the startup folder.
            if (btnCancel.Text == hashTable["btnCancel1"].ToString())
            {
                StartProcess(Path.Combine(Application.StartupPath, "GPS_Client.exe"));
            }
        }
        /// <summary>
        /// Hashtable.Add throws on duplicate keys, so this runs once per form, from the
        /// constructor.
        /// </summary>
        public void GetResStr(string str_lang)
        {
            
            if ("en-US" == str_lang)
            {
                hashTable.Add("lblInfo", "Connecting the server to check for updates...");
                hashTable.Add("lblInfo1", "Update Complete");
                hashTable.Add("lblInfo2", "Your version is the latest, no need to upgrade");
                hashTable.Add("FormMain", "Automatic updates");
                hashTable.Add("btnNext", "Next(&N)>");
                hashTable.Add("btnNext1", "Retry(&R)");
                hashTable.Add("btnNext2", "Update(&N)>");
                hashTable.Add("btnCancel", "Cancel(&C)");             
                hashTable.Add("btnCancel1", "Complete");
                hashTable.Add("btnCancel2", "Exit");
                hashTable.Add("ListviewUpdate", "File Name;Size;Percent");
                hashTable.Add("lbState", "Click Next to begin the update file");
                hashTable.Add("lbState1", "Downloading the update file, please wait...");
                hashTable.Add("lbState2", "Update the file download, update is performed...");
                hashTable.Add("str_tip_1", "Detection to the main program is running, whether the immediate end");
                hashTable.Add("str_tip_2", "Tip");
                hashTable.Add("str_tip_3", "new files, we recommend that you immediately upgrade");
                return;
            }
            else if ("zh-Hant" == str_lang)
            {
                hashTable.Add("lblInfo", "正在連接服務器檢查更新...");
                hashTable.Add("lblInfo1", "升級完成");
                hashTable.Add("lblInfo2", "您的版本已經是最新,暫時不需要升級");
                hashTable.Add("FormMain", "自動更新");
                hashTable.Add("btnNext", "下一步(&N)>");
                hashTable.Add("btnNext1", "重試(&R)");
                hashTable.Add("btnNext2", "更新(&N)>");
                hashTable.Add("btnCancel", "取消(&C)");
                
                hashTable.Add("btnCancel1", "完成");
                hashTable.Add("btnCancel2", "退出");
                hashTable.Add("ListviewUpdate", "文件名;大小;進度");
                hashTable.Add("lbState", "點擊 下一步 開始更新文件");
                hashTable.Add("lbState1", "正在下载更新文件，请稍候...");
                hashTable.Add("lbState2", "更新文件下载完毕，正在执行更新...");
                hashTable.Add("str_tip_1", "检测到主程序正在运行，是否立即结束");
                hashTable.Add("str_tip_2", "提示");
                hashTable.Add("str_tip_3", "个新文件，建议您立即升级");
                return;
            }
            hashTable.Add("lblInfo", "正在连接服务器检查更新...");
            hashTable.Add("lblInfo1", "升级完成");
            hashTable.Add("lblInfo2", "您的版本已经是最新,暂时不需要升级");
            hashTable.Add("FormMain", "自动更新");
            hashTable.Add("btnNext", "下一步(&N)>");
            hashTable.Add("btnNext1", "重试(&R)");
            hashTable.Add("btnNext2", "更新(&N)>");
            hashTable.Add("btnCancel", "取消(&C)");
            hashTable.Add("btnCancel1", "完成");
            hashTable.Add("btnCancel2", "退出");
            hashTable.Add("ListviewUpdate", "文件名;大小;进度");
            hashTable.Add("lbState", "点击 下一步 开始更新文件");
            hashTable.Add("lbState1", "正在下载更新文件，请稍候...");
            hashTable.Add("lbState2", "更新文件下载完毕，正在执行更新...");
            hashTable.Add("str_tip_1", "检测到主程序正在运行，是否立即结束");
            hashTable.Add("str_tip_2", "提示");
            hashTable.Add("str_tip_3", "个新文件，建议您立即升级");
        }
        public void SetResStr()
        {
            this.Text = hashTable["FormMain"].ToString();
            lblInfo.Text = hashTable["lblInfo"].ToString();
            btnNext.Text = hashTable["btnNext"].ToString();
            btnCancel.Text = hashTable["btnCancel"].ToString();
            lbState.Text = hashTable["lbState"].ToString();
            // The column headers come from one ';'-separated string, which must have at least as
            // many parts as the list view has columns (three).
            string str1 = hashTable["ListviewUpdate"].ToString();
            String[] columnName = str1.Split(';');
            for (int i = 0; i < ListviewUpdate.Columns.Count; i++)
                ListviewUpdate.Columns[i].Text = columnName[i];
        }
    }
}
