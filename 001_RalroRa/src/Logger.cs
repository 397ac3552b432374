/*
 * Collects error records with optional remarks, prints each one to the console at once, and
 * appends them in batches to a log file from a low-priority background thread. AddErr can run on
 * any thread: it adds a record to a shared list under synErr and signals waitEvent. The worker
 * thread created by Start then wakes, takes the whole list through GetErr, and writes every record
 * in that batch to GPS_Client.log in the application's err folder. Start must run before anything
 * reaches the file, because it creates both the folder and the thread; records added before that
 * stay queued. Stop clears the active flag and wakes the worker so it leaves its loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;

namespace RalroRa
{
    public class Logger
    {
        /// <summary>
        /// File name only; Start supplies the folder through errPath.
        /// </summary>
        private const string LOG_NAME = "GPS_Client.log";

        /// <summary>
        /// Pending records; GetErr replaces the list rather than clearing it, so the worker writes
        /// the old list without holding synErr.
        /// </summary>
        private List<ErrRecord> errList = new List<ErrRecord>();

        private string errPath = "";

        /// <summary>
        /// Non-null from Start until the worker loop ends; a Start call while it is set does
        /// nothing.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Auto-reset: several AddErr calls before the worker waits collapse into one wake-up,
        /// which is enough because GetErr takes everything that is queued.
        /// </summary>
        private AutoResetEvent waitEvent = new AutoResetEvent(false);

        private bool active;

        private object synErr = new object();

        /// <summary>
        /// One queued entry; its timestamp is taken when AddErr queues it, not when the worker
        /// writes it.
        /// </summary>
        private class ErrRecord
        {
            private DateTime dt;
            private Exception e;
            private string remark;

            public DateTime Dt
            {
                get { return dt; }
                set { dt = value; }
            }
            public Exception E
            {
                get { return e; }
                set { e = value; }
            }
            public string Remark
            {
                get { return remark; }
                set { remark = value; }
            }

            public ErrRecord(Exception ex, string re)
            {
                dt = DateTime.Now;
                e = ex;
                remark = re;
            }
        }

        public void AddErr(Exception e)
        {
            AddErr(e, null);
        }

        /// <summary>
        /// Console output happens at once on the caller's thread, while the file write happens
        /// later on the worker; a null exception or remark is skipped in both outputs.
        /// </summary>
        public void AddErr(Exception e, string remark)
        {
            String strLog = "[" + DateTime.Now.ToString() + "]:";
            Console.WriteLine(strLog);
            if (remark != null)
            {
                Console.WriteLine(remark);
            }
            if (e != null)
            {
                Console.WriteLine(e.ToString());
            }


            lock (synErr)
            {
                errList.Add(new ErrRecord(e, remark));
                // If the worker is in its three-second pause, the event stays set and its next
                // WaitOne returns at once.
                waitEvent.Set();
            }
        }

        /// <summary>
        /// Returns null when nothing is queued; otherwise it returns the whole list and leaves a
        /// fresh empty one for AddErr.
        /// </summary>
        private List<ErrRecord> GetErr()
        {
            lock (synErr)
            {
                if (errList.Count == 0)
                {
                    return null;
                }
                else
                {
                    List<ErrRecord> list = errList;
                    errList = new List<ErrRecord>();
                    return list;
                }
            }
        }

        public void Start()
        {
            if (thread != null)
                return;

            // APP_PATH is joined by plain concatenation, so the folder path is only well formed if
            // APP_PATH ends with a separator.
            errPath = Config.APP_PATH + "err\\";

            if (!Directory.Exists(errPath))
                Directory.CreateDirectory(errPath);

            thread = new Thread(LogInfo);
            thread.Name = "logger_thread";
            active = true;
            // A background thread does not keep the process alive on exit.
            thread.IsBackground = true;
            thread.Priority = ThreadPriority.BelowNormal;
            thread.Start();
        }

        public void Stop()
        {
            if (thread == null)
                return;

            // The worker checks active right after its wait returns, so this wake-up makes it exit
            // without writing the records still queued.
            active = false;
            waitEvent.Set();
        }

        /// <summary>
        /// 将日志写入到文件中
        /// 大于1M的时候新建文件，小于1M追加文件
        /// </summary>
        private void LogInfo()
        {
            while (active)
            {
                try
                {
                    waitEvent.WaitOne();

                    if (!active)
                        break;
                }
                catch
                {
                }

                try
                {
                    List<ErrRecord> list = GetErr();
                    if (list != null && list.Count > 0)
                    {
                        FileInfo fileInfo = null;
                        StreamWriter sw = null;
                        try
                        {
                            fileInfo = new FileInfo(errPath + LOG_NAME);
                            if (fileInfo.Exists)
                            {
                                // Example: a 1,200,000-byte file is over the 1,048,576-byte limit,
                                // so CreateText overwrites it and the batch starts a fresh file; a
                                // file at or under the limit is appended to.
                                if (fileInfo.Length > 1 * 1024 * 1024)
                                {
                                    sw = fileInfo.CreateText();
                                }
                                else
                                {
                                    sw = fileInfo.AppendText();
                                }
                            }
                            else
                            {
                                // AppendText creates the file when it does not exist.
                                sw = fileInfo.AppendText();
                            }

                            foreach (ErrRecord er in list)
                            {
                                sw.WriteLine(er.Dt.ToString());
                                if (er.Remark != null)
                                {
                                    sw.WriteLine(er.Remark);
                                }
                                if (er.E != null)
                                {
                                    sw.WriteLine(er.E.ToString());
                                }
                                sw.WriteLine();
                            }
                        }
                        finally
                        {
                            if (sw != null)
                                sw.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                try
                {
                    // Limits file writes to about one batch every three seconds; records that
                    // arrive during the pause wait for the next pass.
                    Thread.Sleep(3000);
                }
                catch
                {
                }
            }

            // Clearing the field lets a later Start create a new worker.
            thread = null;
        }

    }
}
