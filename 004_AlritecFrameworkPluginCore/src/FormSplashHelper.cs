/*
 * Shows one shared splash form on its own STA thread, so the caller's thread keeps working while a
 * message is on screen. MsgWait starts that thread when none is reported as running. While it
 * runs, later calls only change the text through ChangeMeassage.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core
{
    public class FormSplashHelper
    {
        static FormSplash msg = new FormSplash();

        static Thread msgBoxThread;
        public static void MsgWait(string strMessage)
        {
            if (msgBoxThread != null && msgBoxThread.ThreadState == ThreadState.Running)
            {
                ChangeMeassage(strMessage);
            }
            else
            {
                if (msg == null)
                    msg = new FormSplash();
                msgBoxThread = new Thread(new ParameterizedThreadStart(ThreadMethod));
                // Windows Forms needs a single-threaded apartment for a thread that runs a message
                // loop.
                msgBoxThread.SetApartmentState(ApartmentState.STA);
                msgBoxThread.Start(strMessage);
            }
        }
        public static void MsgWait() 
        {
            MsgWait(string.Empty);
        }
        private static void ChangeMeassage(object strMessage) 
        {
            if (msgBoxThread != null && msgBoxThread.ThreadState == ThreadState.Running)
            {
                // BeginInvoke queues the change on the splash thread without waiting, because the
                // label may only be touched from the thread that created it.
                msg.BeginInvoke(new EventHandler(delegate
                {
                    msg.Message = strMessage as string;
                }));
            }
        
        }
        static void ThreadMethod(object Msg) 
        {
            if (Msg as string != null)
            {
                msg.Message = Msg as string;
            }
            else
            {
                msg.Message = string.Empty;
            }
            // Blocks this thread in the form's message loop until the form closes.
            Application.Run(msg);
        }
        private static void CloseMsg(object strMsg)
        {
            if ((msg != null) && (msgBoxThread.IsAlive))
            {
                if (msg.Visible)
                {
                    msg.Invoke(new EventHandler(delegate
                    {
                        msg.DialogResult = DialogResult.OK;
                        msg.Close();
                        msg = null;
                    }));
                }
            }
            else
                msg = null;
        }
    }
}
