/*
 * Shows a progress-bar form on its own STA thread and moves its bar from the caller's thread,
 * sharing one static form and thread. The first MsgWait(text, max, percent) starts the thread,
 * waits for the window, then sets the bar range and value; later calls only post a new value.
 * MsgWait() swaps which label is visible. CloseMsg sets the last value, closes the form, ends the
 * thread and readies a new form.
 */
using Alritec.Framework.Plugin.Core.MessageDlg;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace Alritec.Framework.Plugin.Core.MessageDlg
{
    public class ProcessHelper
    {
        private static ProcessBarForm msg = new ProcessBarForm();
        private static Thread msgBoxThread;
        public static void MsgWait(String strMessage, int maxCount, int percent)
        {
            if (msgBoxThread == null)
            {
                msgBoxThread = new Thread(new ParameterizedThreadStart(ThreadMethod));
                msgBoxThread.Name="aaaa";
                msgBoxThread.IsBackground = true;
                msgBoxThread.SetApartmentState(ApartmentState.STA);
                msgBoxThread.Start(strMessage);
                while (!msg.IsHandleCreated)
                {
                    Thread.Sleep(10);
                }
                // The range 0..maxCount is set only on this first call, and later calls ignore
                // maxCount, so every later percent must stay inside it or setting Value throws on
                // the form's thread.
                msg.progressBar1.Minimum = 0;
                msg.progressBar1.Maximum = maxCount;
                msg.BeginInvoke(new EventHandler(delegate
                {
                    // The value always ends at percent, and the step to percent+1 is taken only
                    // below Maximum: with Maximum 10, a percent of 4 goes to 5 then 4, while 10
                    // stays 10.
                    if (percent < msg.progressBar1.Maximum)
                    {
                        msg.progressBar1.Value = percent + 1;
                    }
                    msg.progressBar1.Value = percent;
                }));
                // Blocks the caller for up to one second, or less if the form's thread ends
                // sooner.
                msgBoxThread.Join(1000);
            }
            else
            {
                if(msg!=null)
                msg.progressBar1.BeginInvoke(new EventHandler(delegate
                {
                    if (percent < msg.progressBar1.Maximum)
                    {
                        msg.progressBar1.Value = percent + 1;
                    }
                    msg.progressBar1.Value = percent;
                }));
            }
           
        }
        public static void MsgWait()
        {
            if (msg.IsDisposed)
            {
                return;
            }
            msg.BeginInvoke(new EventHandler(delegate
            {
               // IsDisposed is checked again because the form may close between posting and
               // running.
               if(!msg.IsDisposed)msg.lblMsg.Visible = false;
                if (!msg.IsDisposed) msg.lblTitle.Visible = true;
            }));
        }
        private static void ChangeMeassage(object strMessage,int percent,int count)
        {
            msg.lblTitle.Visible = false;
            msg.lblMsg.Visible = true;
            if (strMessage == null)
            {
                MsgWait();
                return;
            }
            msg.Message = strMessage.ToString();
            msg.Title = "";
            // Width is the text width plus 10, capped at 521; text 200 px wide gives 210.
            int _width = TextRenderer.MeasureText(msg.Message, msg.Font).Width+10 > 521 ? 521 : TextRenderer.MeasureText(msg.Message, msg.Font).Width + 10;
            msg.Width = _width;
            msg.Left = (msg.panel1.Width - _width) / 2;
            msg.progressBar1.BeginInvoke(new EventHandler(delegate
            {
                if (percent < msg.progressBar1.Maximum)
                {
                    msg.progressBar1.Value = percent + 1;
                }
                msg.progressBar1.Value = percent;
            }));
        }
        private static void ThreadMethod(object Msg)
        {
            Application.Run(msg);
        }
        public static void CloseMsg(object strMsg,int percent,int count)
        {
            msg.DialogResult = DialogResult.OK;
            msg.progressBar1.BeginInvoke(new EventHandler(delegate
            {
                msg.progressBar1.Value = percent;
            }));
            System.Threading.Thread.Sleep(100);
            // Invoke waits until the form has closed on its own thread, which ends its
            // Application.Run; the value update posted above runs first. CloseMsg needs the
            // running thread from MsgWait(text, max, percent).
            msg.Invoke(new EventHandler(delegate { msg.Close(); }));
            msgBoxThread.Abort();
            msgBoxThread = null;
            // A closed form can't be shown again; the next MsgWait runs a new one.
            msg = new ProcessBarForm();
        }


    }
}
