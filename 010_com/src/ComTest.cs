/*
 * Runs inside a host application as a COM-visible form that adds up to three buttons to the host's
 * main toolbar and sends their clicks as messages to another program's window titled JSKP_NN_MAIN.
 * Add first passes this form's window handle to that window with a custom message. It then starts
 * a background worker that finds the host form, inserts the buttons on the host's UI thread, and
 * afterwards deletes other versions of this component's files. Button clicks run on thread-pool
 * tasks that find or launch the other program before sending it a message. Messages that arrive at
 * this form change the card button's image, the host form is kept in a static field shared by all
 * instances, and DeleteButton removes the added buttons again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using com.Properties;
using System.Diagnostics;

namespace com
{
    /// <summary>
    /// Registers the class for COM under this fixed GUID and ProgId, so a COM client can create it
    /// by ProgId and call its public methods; the GUID must stay stable for existing registrations
    /// to keep resolving.
    /// </summary>
    [Guid("B35D0743-CFBC-4166-9A91-02872A37758C")]
    [ComVisible(true)]
    [ProgId("com.ComButton1001")]
    public class ComTest : Form, IMyClass
    {
        /// <summary>
        /// Nothing in this class sends or handles it.
        /// </summary>
        private const Int32 WM_USER = 0x0400;

        /// <summary>
        /// The host toolbar's last label, captured by GetIndex or DeleteButton so its width can be
        /// set after buttons are added or removed.
        /// </summary>
        private ToolStripLabel toolLabel;
        /// <summary>
        /// Null until AddButton runs; CheckButtonImage and ChangeImage use that null check to
        /// decide whether to change the image now or only record the state.
        /// </summary>
        private ToolStripButton cardButton;

        /// <summary>
        /// Card state last reported by a window message or by ChangeImage; AddButton applies it
        /// when the card button is created, so a state that arrives early is not lost.
        /// </summary>
        private Messagetype type = Messagetype.Default;
        private BackgroundWorker backgroundWorkerCom;

        /// <summary>
        /// Shared across instances and threads; the background worker sets it and
        /// MethodClass.printReceiptMethod reads it.
        /// </summary>
        private static Form hostForm;

        /// <summary>
        /// Static wrapper over hostForm; once it is set, later workers skip the search for the host
        /// form.
        /// </summary>
        public static Form form
        {
            get
            {
                return hostForm;
            }
            set
            {
                ComTest.hostForm = value;
            }
        }


        /// <summary>
        /// Callback shape for EnumWindows; returning false from it stops the enumeration.
        /// </summary>
        private delegate bool WNDENUMPROC(IntPtr hWnd, int lParam);

        private static Action action;

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        #region SKP
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "EnumWindows")]
        private static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, int lParam);

        [DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        public static extern IntPtr GetWindowThreadProcessId(IntPtr hwnd, ref int lpdwProcessId);

        [DllImport("user32.dll", EntryPoint = "GetWindowText")]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        #endregion

        public ComTest()
        {
            this.InitializeComponent();
        }

        public void Initialize()
        {
        }

        public void Add()
        {
            try
            {
                this.SendHandle();

                // RunWorkerAsync throws if the worker is already running, so a repeated Add while
                // the search or insertion is still in progress only re-sends the handle.
                if (!this.backgroundWorkerCom.IsBusy)
                {
                    this.backgroundWorkerCom.RunWorkerAsync();
                }
            }
            catch (Exception ex) { WriteLog(ex.ToString()); }

        }

        /// <summary>
        /// Message numbers that the form's WndProc does not handle itself reach this override.
        /// 3025, 3026 and 3027 set the card state and refresh its image, and every message,
        /// including those, still goes on to the default handling.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 3025:
                    type = Messagetype.NewUser;
                    CheckButtonImage();
                    break;
                case 3026:
                    type = Messagetype.ErrorUser;
                    CheckButtonImage();
                    break;
                case 3027:
                    type = Messagetype.Default;
                    CheckButtonImage();
                    break;
                default:
                    break;
            }
            base.DefWndProc(ref m);
        }
        private void InitializeComponent()
        {
            this.backgroundWorkerCom = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // backgroundWorkerCom
            // 
            this.backgroundWorkerCom.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCom_DoWork);
            // 
            // ComTest
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "ComTest";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Selects the card button image: Default picks imageB, NewUser imageE and ErrorUser
        /// imageD.
        /// </summary>
        private enum Messagetype { Default, NewUser, ErrorUser };

        /// <summary>
        /// Runs on a worker thread, so it does not touch the host toolbar directly and hands that
        /// work to the host form through Invoke.
        /// </summary>
        private void backgroundWorkerCom_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (ComTest.form == null)
                {
                    // Start and Stop around each attempt make ElapsedMilliseconds add up the time
                    // spent searching, which ends the loop after about 60 seconds of attempts
                    // without a match.
                    System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
                    while (true)
                    {
                        timer.Start();
                        IntPtr ptr = GetIntPtr("Alritec.Framework.Startup");
                        // FromHandle returns a Form only when the handle belongs to a form in this
                        // process, and null for a zero or foreign handle, which keeps the loop
                        // going.
                        form = Form.FromHandle(ptr) as Form;
                        if (form != null)
                        {
                            break;
                        }
                        timer.Stop();
                        if (timer.ElapsedMilliseconds > 60000) break;

                    }
                }
                if (ComTest.form != null)
                {
                    Form1 frm = new Form1();

                    // The host's toolbar is read and changed on the host window's own thread.
                    form.Invoke(new Action(() =>
                    {
                    Control[] controls = form.Controls.Find("toolStripMenu", true);
                    ToolStrip toolStripMenu = controls[0] as ToolStrip;

                    bool isExist = false;
                    // GetIndex runs before any insert, so isExist stops a second set of buttons
                    // from being added when the worker runs again for the same host.
                    int insertIndex = GetIndex(toolStripMenu, ref isExist);

                    if (!isExist)
                    {
                        this.AddButton(toolStripMenu, insertIndex);

                        // GetIndex sets toolLabel only when the menu holds a label.
                        if (toolLabel != null) toolLabel.Width = 100;
                    }
                    }));
                }
            }
            catch (Exception ex) { WriteLog(ex.ToString()); };
            // Sits outside the try, so it runs whether or not the toolbar step succeeded.
            DeleteUpdateFile();
        }

        /// <summary>
        /// Deletes every other .dll or .tlb file in this assembly's folder whose name starts with
        /// "com", keeping only this assembly and its matching .tlb.
        /// </summary>
        private void DeleteUpdateFile()
        {
            try
            {
                string fullPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // Example: for an assembly at folder plus com.dll this yields folder plus com.tlb,
                // the type library that is kept next to the running assembly.
                string tlbPath = fullPath.Substring(0, fullPath.LastIndexOf('.') + 1) + "tlb";
                string path = fullPath.Substring(0, fullPath.LastIndexOf('\\'));
                string[] files = System.IO.Directory.GetFiles(path);

                foreach (string filePath in files)
                {
                    string fileName = filePath.Substring(filePath.LastIndexOf('\\') + 1);
                    // The match is case-sensitive and by name prefix only, so com2.dll or
                    // com_old.tlb are deleted, while Com.dll and the com.txt log are not.
                    if (fileName.StartsWith("com") && (fileName.EndsWith(".dll") || fileName.EndsWith(".tlb")))
                    {
                        if (filePath != fullPath && filePath != tlbPath)
                        {
                            // Each delete has its own try, so a locked or protected file is logged
                            // and the remaining files are still tried.
                            try
                            {
                                System.IO.File.Delete(filePath);
                            }
                            catch (Exception ex)
                            {
                                WriteLog(ex.ToString());
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a thread-pool task because RunFastInvoice can wait for seconds while starting
        /// the other program; the 6 makes StartFastInvoice pause 6 times 200 ms, 1.2 seconds,
        /// before polling.
        /// </summary>
        private void LanmeNex_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(new Action(() =>
            {
                SendMessage(RunFastInvoice(6), 3027, 0, IntPtr.Zero);
            }));
          
        }

        private void EnterprisesCard_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(new Action(() =>
            {
                // Uses a longer start pause of 15 times 200 ms, 3 seconds, and sends 3025, the
                // same number DefWndProc here treats as the new-user state.
                SendMessage(RunFastInvoice(15), 3025, 0, IntPtr.Zero);
            }));
        }

        private void IntelligentEncoder_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(new Action(() =>
            {
                // Same start pause as LanmeNex_Click but message 3028, which DefWndProc in this
                // form leaves unhandled.
                SendMessage(RunFastInvoice(6), 3028, 0, IntPtr.Zero);
            }));
        }


        /// <summary>
        /// Polls every 500 ms for a top-level window with exactly that title, shows its two label
        /// texts joined by a full-width comma, then ends; the task keeps polling for as long as no
        /// such window exists.
        /// </summary>
        private void FPTK_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(new Action(() =>
            {
                while (true)
                {
                    Thread.Sleep(500);
                    IntPtr ptrA = FindWindow(null, "发票号码确认");
                    // The dialog is kept apart from the shared host form reference.
                    Form dialog = Form.FromHandle(ptrA) as Form;
                    if (dialog != null)
                    {
                        string fpdm = string.Empty;
                        string fphm = string.Empty;

                        // Find also searches nested controls; a missing label leaves its value
                        // empty instead of failing.
                        Control[] controlsFpdm = dialog.Controls.Find("lab_dm", true);
                        if (controlsFpdm.Length > 0)
                        {
                            Label fpdmlabel = controlsFpdm[0] as Label;
                            fpdm = fpdmlabel.Text;
                        }
                        Control[] controlsFphm = dialog.Controls.Find("lab_hm", true);
                        if (controlsFphm.Length > 0)
                        {
                            Label fphmlabel = controlsFphm[0] as Label;
                            fphm = fphmlabel.Text;
                        }
                        MessageBox.Show(fpdm + "，" + fphm);
                        break;
                    }
                }

            }));
        }

        /// <summary>
        /// Passes this form's handle as lParam with message 3024 to the window titled JSKP_NN_MAIN;
        /// SendMessage waits for the receiver to handle it, and the sleep adds a further fixed 200
        /// ms pause.
        /// </summary>
        private void SendHandle()
        {
            string handle = this.Handle.ToString();
            SendMessage(FindIntPtr("JSKP_NN_MAIN").ToInt32(), 3024, 0, this.Handle);
            Thread.Sleep(200);
        }

        /// <summary>
        /// Must run on the host's UI thread. Buttons are created hidden and shown only after all
        /// inserts, and each one is inserted at the same index, so later buttons land before
        /// earlier ones.
        /// </summary>
        private void AddButton(ToolStrip toolStripMenu, int insertIndex)
        {
            ToolStripButton encoderButton = new ToolStripButton();

            encoderButton.Name = "encoderButton";
            encoderButton.Size = new System.Drawing.Size(100, 53);
            encoderButton.Text = "智能编码";
            encoderButton.Image = Form1.imageC;
            encoderButton.Visible = false;
            encoderButton.TextImageRelation = TextImageRelation.ImageAboveText;

            // insertIndex is one-based from GetIndex, so subtracting one puts the button just
            // before the label, or at position 7 (or the end of a shorter menu) when there is no label.
            toolStripMenu.Items.Insert(insertIndex - 1, encoderButton);
            encoderButton.Click += IntelligentEncoder_Click;
            WriteLog("开始添加智能编码");

            cardButton = new ToolStripButton();
            cardButton.ImageScaling = ToolStripItemImageScaling.None;
            cardButton.Name = "cardButton";
            cardButton.Size = new System.Drawing.Size(130, 53);
            cardButton.Text = "查看我的企业名片";

            // Applies any state already received, so the first image matches a message that came
            // in before the button existed.
            CheckButtonImage();
            cardButton.Visible = false;
            cardButton.TextImageRelation = TextImageRelation.ImageAboveText;

            // Example: with the label at one-based position 5, encoderButton went to index 4;
            // cardButton now takes index 4 and pushes encoderButton to 5 and the label to 6.
            toolStripMenu.Items.Insert(insertIndex - 1, cardButton);
            cardButton.Click += EnterprisesCard_Click;
            WriteLog("开始添加企业名片");


            // The third button is added only when CheckLanmeNex finds its program registered.
            if (this.CheckLanmeNex())
            {
                ToolStripButton lanmenexButton = new ToolStripButton();

                lanmenexButton.Name = "lanmenexButton";
                lanmenexButton.Size = new System.Drawing.Size(100, 53);
                lanmenexButton.Text = "诺诺客服";
                lanmenexButton.Image = Form1.imageA;
                lanmenexButton.TextImageRelation = TextImageRelation.ImageAboveText;
                lanmenexButton.Visible = false;

                // Inserted last at the same index, so it ends up first of the three, ahead of
                // cardButton and encoderButton.
                toolStripMenu.Items.Insert(insertIndex - 1, lanmenexButton);

                lanmenexButton.Click += new EventHandler(LanmeNex_Click);

                lanmenexButton.Visible = true;
            }

            // Shown only now, after every insert has been made.
            cardButton.Visible = true;
            encoderButton.Visible = true;

            WriteLog("开始添加诺诺客服");

        }

        /// <summary>
        /// Returns IntPtr.Zero when no process has this name, or when neither the main window title
        /// nor any visible top-level window of the process contains the text below; only the first
        /// process returned is examined.
        /// </summary>
        private IntPtr GetIntPtr(string proName)
        {
            var pro = Process.GetProcessesByName(proName);
            IntPtr _hWnd = IntPtr.Zero;
            int _pId = 0;
            if (pro.Length > 0)
            {
                if (pro[0].MainWindowTitle.Contains("增值税发票税控开票软件"))
                {
                    _hWnd = pro[0].MainWindowHandle;
                }
                else
                {
                    EnumWindows((hWnd, lParam) =>
                    {

                        if (!IsWindowVisible(hWnd)) return true;

                        // _pId is overwritten for each window, and the lambda writes _hWnd in the
                        // enclosing method, which is how a match gets out of the callback.
                        GetWindowThreadProcessId(hWnd, ref _pId);
                        if (_pId == pro[0].Id)
                        {
                            var sb = new StringBuilder(512);
                            int copied = GetWindowText(hWnd, sb, sb.Capacity);
                            if (sb.ToString().Contains("增值税发票税控开票软件"))
                            {
                                _hWnd = hWnd;
                                // Returning false stops EnumWindows after the first match.
                                return false;
                            }
                        }

                        return true;
                    }, 0);

                }
                return _hWnd;
            }
            return new IntPtr();
        }
        /// <summary>
        /// 查找窗体指针
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        private IntPtr FindIntPtr(string formName)
        {
            // With a null class name FindWindow matches a top-level window by title only and
            // yields IntPtr.Zero when none has that title.
            IntPtr intPtr = FindWindow(null, formName);

            return intPtr;
        }


        /// <summary>
        /// Returns the one-based position of the last label in the menu, or 8 (the end of a shorter
        /// menu) when there is none, and sets isExist if any of our three buttons are already there.
        /// </summary>
        private int GetIndex(ToolStrip toolStripMenu, ref bool isExist)
        {
            // i counts items from 1, so index is one-based; each later label overwrites an earlier
            // one, leaving the last.
            int i = 0;
            int index = 0;

            foreach (object obj in toolStripMenu.Items)
            {
                i++;
                if (obj is ToolStripLabel)
                {
                    ToolStripLabel buttonbase = obj as ToolStripLabel;
                    toolLabel = buttonbase;
                    index = i;
                }
                if (obj is ToolStripButton)
                {
                    ToolStripButton buttonbase = obj as ToolStripButton;
                    if (buttonbase.Name == "lanmenexButton" || buttonbase.Name == "cardButton" || buttonbase.Name == "encoderButton")
                    {
                        isExist = true;
                    }
                }
            }
            if (index == 0)
            {
                // Example: a 3-item menu with no label gives 4, so AddButton inserts at index 3,
                // the end; a 20-item menu gives 8 and inserts at index 7.
                return Math.Min(8, toolStripMenu.Items.Count + 1);
            }
            return index;
        }

        /// <summary>
        /// True only when the App Paths key for that executable exists and has a default value; the
        /// value's content is not checked.
        /// </summary>
        private bool CheckLanmeNex()
        {
            RegistryKey hkml = Registry.LocalMachine;
            hkml = hkml.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\NNuoMain.exe");
            if (hkml == null)
            {
                return false;
            }
            object alritec = hkml.GetValue("");
            if (alritec == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the JSKP_NN_MAIN window handle as an int, starting the other program through
        /// StartFastInvoice when the window is not found; any exception yields 0.
        /// </summary>
        private int RunFastInvoice(int num)
        {
            try
            {
                object lockObject = new object();
                bool lockTaken = false;
                object result;
                try
                {
                    Monitor.Enter(lockObject, ref lockTaken);
                    IntPtr mainPtr = FindIntPtr("JSKP_NN_MAIN");
                    if (mainPtr == IntPtr.Zero)
                    {
                        // Returning inside the try still runs the finally, so the monitor is
                        // released.
                        return this.StartFastInvoice(num);
                    }
                    result = mainPtr.ToInt32();
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockObject);
                    }
                }
                return (int)result;
            }
            catch
            {
            }
            return 0;
        }
        /// <summary>
        /// Tries Start twice before giving up with 0, pauses num times 200 ms, then polls for the
        /// window every 200 ms up to 120 times, about 24 seconds, and re-sends this form's handle
        /// once it appears; with num 15 the worst case before returning 0 is about 27 seconds.
        /// </summary>
        private int StartFastInvoice(int num)
        {
            IntPtr mainPtr = IntPtr.Zero;
            if (!this.Start())
            {
                if (!this.Start())
                {
                    return 0;
                }
            }
            for (int i = 0; i < num; i++)
            {
                Thread.Sleep(200);
            }
            for (int j = 0; j < 120; j++)
            {
                mainPtr = FindIntPtr("JSKP_NN_MAIN");
                if (mainPtr != IntPtr.Zero)
                {
                    this.SendHandle();
                    break;
                }
                Thread.Sleep(200);
            }
            // Still zero when the window never appeared.
            return mainPtr.ToInt32();
        }
        /// <summary>
        /// Reads the install folder from the Path value of the App Paths key and launches
        /// FastInvoice.exe from it with no window and redirected streams; returns false when the
        /// key is missing.
        /// </summary>
        private bool Start()
        {
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey rkaisino = rk.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\极速开票.exe");
            if (rkaisino == null)
            {
                return false;
            }
            // A missing Path value makes ToString throw, which RunFastInvoice catches and turns
            // into 0.
            string installPath = rkaisino.GetValue("Path", null).ToString();
            Process process = new Process
            {
                StartInfo =
                {
                    FileName = installPath + "\\FastInvoice.exe",
                    Arguments = " -FindKpSoftRun",
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                }
            };
            return process.Start();
        }

        /// <summary>
        /// Appends one line to com.txt in this assembly's folder, creating the file first if
        /// needed; every error is swallowed, so callers inside catch blocks never get a second
        /// exception from logging.
        /// </summary>
        private void WriteLog(string ex)
        {
            try
            {
                string fullPath = System.Reflection.Assembly.GetExecutingAssembly().Location.ToString();
                fullPath = fullPath.Substring(0, fullPath.LastIndexOf('\\')) + "\\com.txt";
                if (!System.IO.File.Exists(fullPath))
                {
                    System.IO.FileStream f = new System.IO.FileStream(fullPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    f.Close();
                }
                using (StreamWriter sw = new StreamWriter(fullPath, true))
                {
                    sw.WriteLine(ex);
                    sw.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing before the card button exists; in that case AddButton applies type when it
        /// creates the button.
        /// </summary>
        private void CheckButtonImage()
        {
            if (cardButton != null)
            {
                switch (type)
                {
                    case Messagetype.Default:
                        cardButton.Image = Form1.imageB;
                        break;
                    case Messagetype.ErrorUser:
                        cardButton.Image = Form1.imageD;
                        break;
                    case Messagetype.NewUser:
                        cardButton.Image = Form1.imageE;
                        break;
                    default:
                        cardButton.Image = Form1.imageB;
                        break;
                }
            }
        }

        /// <summary>
        /// Codes 1, 2 and 3 map to the new-user, error and default images, and any other value maps
        /// to the default; before the button exists only the state is stored for AddButton to
        /// apply.
        /// </summary>
        public void ChangeImage(int i)
        {
            if (cardButton != null)
            {
                switch (i)
                {
                    case 1:
                        cardButton.Image = Form1.imageE;
                        break;
                    case 2:
                        cardButton.Image = Form1.imageD;
                        break;
                    case 3:
                        cardButton.Image = Form1.imageB;
                        break;
                    default:
                        cardButton.Image = Form1.imageB;
                        break;
                }
            }
            else
            {
                switch (i)
                {
                    case 1:
                        type = Messagetype.NewUser;
                        break;
                    case 2:
                        type = Messagetype.ErrorUser;
                        break;
                    case 3:
                        type = Messagetype.Default;
                        break;
                    default:
                        type = Messagetype.Default;
                        break;
                }
            }
        }

        /// <summary>
        /// Reverses AddButton by widening every label to 300 and removing the three buttons by
        /// name; it does nothing when the host form has not been found yet.
        /// </summary>
        public void DeleteButton()
        {
            try
            {
                if (form != null)
                {
                    Control[] controls = form.Controls.Find("toolStripMenu", true);
                    ToolStrip toolStripMenu = controls[0] as ToolStrip;

                    // Buttons are collected first and removed after the loop, so the item
                    // collection is not changed while it is being enumerated.
                    List<ToolStripButton> li = new List<ToolStripButton>();
                    foreach (object tsiTemp in toolStripMenu.Items)
                    {
                        if (tsiTemp is ToolStripLabel)
                        {
                            ToolStripLabel tsiLabel = tsiTemp as ToolStripLabel;
                            toolLabel = tsiLabel;
                            tsiLabel.Width = 300;
                        }
                        if (tsiTemp is ToolStripButton)
                        {
                            ToolStripButton tsiButton = tsiTemp as ToolStripButton;
                            if (tsiButton.Name == "lanmenexButton" || tsiButton.Name == "cardButton" || tsiButton.Name == "encoderButton")
                            {
                                li.Add(tsiButton);
                            }
                        }
                    }
                    foreach (var item in li)
                    {
                        ToolStripButton tsiButton = item;
                        toolStripMenu.Items.Remove(tsiButton);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.ToString());
            }
            finally
            {
               
            }
        }

    }
}
