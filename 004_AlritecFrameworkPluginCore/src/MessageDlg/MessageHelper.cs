/*
 * Shows a topmost wait box on its own STA thread and changes or closes it from any caller thread.
 * Every call shares the static form and thread. MsgWait(text) starts the thread on first use,
 * blocks until the form's window exists, then posts the text. MsgWait() posts a close and joins
 * the thread, so the next MsgWait(text) builds a fresh form and thread. Updates to the form run on
 * the box's own thread through BeginInvoke.
 */
using Alritec.Framework.Plugin.Core.MessageDlg;
using System;
using System.Windows.Forms;
using System.Threading;

namespace Alritec.Framework.Plugin.Core.MessageDlg
{
    public class MessageHelper
    {
        private static ProcessForm msg = new ProcessForm();
        private static Thread msgBoxThread;
        public static void MsgWait(String strMessage)
        {
            if (msgBoxThread == null)
            {
                if (msg.IsHandleCreated || msg.IsDisposed)
                {
                    // the box that MsgWait() closed
                    msg = new ProcessForm();
                }
                msgBoxThread = new Thread(new ParameterizedThreadStart(ThreadMethod));
                // A background thread, so an open box does not keep the process alive; a WinForms
                // UI thread needs the STA apartment set below.
                msgBoxThread.IsBackground = true;
                msgBoxThread.SetApartmentState(ApartmentState.STA);
                msgBoxThread.Start(strMessage);
                // BeginInvoke needs the window handle, which Application.Run creates on the new
                // thread; this polls every 10 ms until it exists.
                while (!msg.IsHandleCreated)
                {
                    Thread.Sleep(10);
                }
            }
            if (msg !=null)
            {
                ProcessForm box = msg;
                msg.BeginInvoke(new EventHandler(delegate
                {
                    // skipped when MsgWait() closed this box meanwhile
                    if (box == msg) ChangeMeassage(strMessage);
                }));
            }
        }
        /// <summary>
        /// Closes the wait box, on its thread, before returning: closing the form ends Application.Run,
        /// so its thread ends too, and the next MsgWait(text) starts a new box and thread.
        /// </summary>
        public static void MsgWait()
        {
            if (msg != null && msg.IsHandleCreated)
            {
                ProcessForm box = msg;
                box.BeginInvoke(new EventHandler(delegate
                {
                    box.Message = string.Empty;
                    box.Close();
                }));
                // the box is closed once its thread has ended (unless this is that thread)
                if (msgBoxThread != null && msgBoxThread != Thread.CurrentThread)
                {
                    msgBoxThread.Join();
                }
                msgBoxThread = null;
            }
        }
        /// <summary>
        /// Width is the text width plus 100, capped at 646, and the box is centered across the
        /// primary screen's working area: text 300 px wide on a 1920 px area gives width 400 and
        /// Left 760. A null text closes the box instead; because this runs on the box's own thread,
        /// MsgWait() then skips its Join.
        /// </summary>
        private static void ChangeMeassage(object strMessage)
        {
            if (strMessage == null)
            {
                MsgWait();
                return;
            }
            msg.Message = strMessage.ToString();
            msg.Title = "";
            msg.Show();
            int _width = TextRenderer.MeasureText(msg.Message, msg.Font).Width + 100 > 646 ? 646 : TextRenderer.MeasureText(msg.Message, msg.Font).Width + 100;
            msg.Width = _width;
            msg.Left = (Screen.PrimaryScreen.WorkingArea.Width - _width) / 2;
        }
        private static void ThreadMethod(object Msg)
        {
            Application.Run(msg);
        }
        private static void CloseMsg(object strMsg)
        {
            msg.DialogResult = DialogResult.OK;
            System.Threading.Thread.Sleep(100);
            msg.Close();
            msgBoxThread.Abort();
            msgBoxThread = null;
        }


    }
}
