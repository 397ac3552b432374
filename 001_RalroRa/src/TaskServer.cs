/*
 * Runs one background thread that takes queued messages and passes them one at a time to the
 * subclass's analyzer. AddMsg enqueues a message and signals waitEvent. The thread then wakes,
 * drains the queue with GetMsg, and processes that batch in arrival order. Stop clears Active and
 * signals, so the loop finishes its batch, calls onStop and clears thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace RalroRa
{
    //消息类型的服务器.一个线程,有消息队列,有活动开关
    public abstract class TaskServer
    {
        public FormMain m_FormMain = null;
        protected Thread thread = null;          //线程对象
        //原来的设计,此变量起了三个作用.
        //1线程指令1:开线程--thread==null, 或删线程
        //2线程指令2:控制线程继续与否
        //3线程指令3:表示当前线程是否在运行
        private bool active = false;

        /**************************************/
        //消息处理函数,子类需要继承,启动后自动调用
        public abstract void analyzer(Object msg);

        //清除消息
        public void ClearMsg()
        {
            msgQueue.Clear();
        }

        //加入消息
        public void AddMsg(Object msg)
        {
            if (msg == null) return;

            msgQueue.Enqueue(msg);
            // AutoResetEvent holds only one pending signal, so several AddMsg calls made before
            // the thread wakes collapse into a single wake. Because GetMsg drains the whole queue,
            // those messages do not wait for a later signal.
            waitEvent.Set();
        }

        virtual public Object[] GetMsg()
        {
            List<Object> arrMsg = new List<Object>();

            while (msgQueue.Count > 0)
            {
                arrMsg.Add(msgQueue.Dequeue());
            }

            return arrMsg.ToArray();
        }

        /**************************************/
        //是否活动
        public bool Active { get { return active; } set { active = value; } }

        /**************************************/
        //启动.此处这样原因是测试Thread 的状态不是Running.
        public void Start(FormMain mainForm)
        {
            // Start is ignored while a thread exists. Thread is set back to null only when the
            // loop ends, and after that Start can create a new one.
            if (thread != null) return;

            m_FormMain = mainForm;

            thread = new Thread(ThreadHandle);
            thread.IsBackground = true;

            // Active is set and onStart runs before the thread starts, so the first loop check
            // sees true.
            Active = true;
            onStart();

            thread.Start();
        }

        //终止,子类可以继承实现各种终止,感觉这也是状态机的一种表现
        public void Stop()
        {
            if (thread == null) return;

            Active = false;
            // Wakes the thread from WaitOne so it can see that Active is false. Messages drained
            // in that wake are still analyzed before the loop exits.
            waitEvent.Set();
        }

        //线程函数
        public virtual void ThreadHandle()
        {
            while (Active)
            {
                try
                {
                    waitEvent.WaitOne();
                    Object[] arrMsg = GetMsg();

                    for (int i = 0; i < arrMsg.Length; i++)
                    {
                        try
                        {
                            // Each message has its own try, so a failing message is logged and the
                            // rest of the batch still runs.
                            analyzer(arrMsg[i]);
                        }
                        catch (Exception er)
                        {
                            FormMain.logger.AddErr(er, "TaskServer;ThreadHandle");
                        }
                    }
                }
                catch (Exception er)
                {
                    FormMain.logger.AddErr(er, "TaskServer;ThreadHandle");
                }
            }

            onStop();
            thread = null;
        }

        //开始执行的回调
        virtual public void onStart()
        {

        }

        //终止的回调
        virtual public void onStop()
        {

        }

        /***********************************/
        //缓存收到的指令回包内容，按照顺序排队分析
        Queue msgQueue = Queue.Synchronized(new Queue());

        //用于线程同步
        protected System.Threading.AutoResetEvent waitEvent = new System.Threading.AutoResetEvent(false);
    }
}
