/*
 * Starts a Windows Forms main window for one taxpayer from a Base64-encoded JSON login argument.
 * Main decodes the argument and takes a named mutex, so only one instance runs per region and tax
 * number pair. It then prepares a per-taxpayer working folder, points logging and properties at
 * that folder, opens the tax card device and refreshes base data. After that it loads plugins and
 * runs the MDI main form until it closes. The shared field currentPreOrderHwnd carries the
 * launching process's window handle: startup hides it, the main form receives it, and the finally
 * block restores it.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;

namespace Launcher
{
    static class StartupProgram
    {
        /// <summary>
        /// These user32 entry points hide, restore and activate the launching process's window,
        /// whose handle arrives in the login JSON.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", EntryPoint = "ShowWindow", SetLastError = true)]
        private static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(int hWnd);

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Stays IntPtr.Zero when the "hwnd" field is missing or unparsable; the ShowWindow and
        /// SetForegroundWindow calls still run with that value.
        /// </summary>
        private static IntPtr currentPreOrderHwnd = IntPtr.Zero;
        /// <summary>
        /// Every exit from the try, including the early returns, passes through the finally block,
        /// so properties are saved and the parent window is restored even when startup fails.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                //从Args[0]中读入登录信息
                if (args.Length < 1)
                {
                    System.Windows.Forms.MessageBox.Show("需要传入登录信息", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                string loginParamBase64 = args[0];
                // An invalid Base64 string or invalid JSON throws here, and the outer catch
                // reports it in a message box.
                string loginParamStr = Encoding.UTF8.GetString(Convert.FromBase64String(loginParamBase64));
                JObject loginParam = JObject.Parse(loginParamStr);
                // Required fields are read with an indexer and ToString, so a missing field throws
                // NullReferenceException; only qrcodeFlag and hwnd are treated as optional.
                string kdqh = loginParam["kdqh"].ToString();        // 控制开单区划
                string nsrsbh = loginParam["nsrsbh"].ToString();    // 登录税号
                string swjgzzjgdm = loginParam["swjgzzjgdm"].ToString();    // 税务机关组织机构代码
                // Only the exact string "1" grants admin; any other value, such as "true", gives
                // false.
                Alritec.Framework.Startup.Login.UserInfo.IsAdmin = loginParam["isAdmin"].ToString() == "1";   // 是否登录成功为管理员，互联网默认管理员身份登录
                Alritec.Framework.Startup.Login.UserInfo.Yhmc = loginParam["userName"].ToString();   // 登录用户名，需要注意该参数为UTF8编码
                var ver = loginParam["ver"].ToString();             // 版本
                Alritec.Framework.Plugin.Core.Util.ProductName.innerVersion = ver;
                string qrcodeFlag = loginParam["qrcodeFlag"] == null ? "" : loginParam["qrcodeFlag"].ToString();
                // 获取启动窗体句柄，方便签名控件调用，不一定能获取到，若为空的话可能需要主进程调用插件时传入该值
                try
                {
                    // Any failure here is swallowed, including a missing field or a value outside
                    // the int range, and the handle keeps its previous value.
                    currentPreOrderHwnd = (IntPtr)int.Parse(loginParam["hwnd"].ToString());
                }
                catch { }

                //------------------单一进程模式，跳出正常业务-----------------
                string mutexName = "djgl" + kdqh + "www" + nsrsbh;
                Mutex processMutex = null;
                try
                {
                    // The mutex is created without initial ownership; ownership is only taken by
                    // the WaitOne below.
                    processMutex = new Mutex(false, mutexName);
                }
                catch (Exception)
                {
                    //互斥量创建失败
                    killCurrentThread();
                    return;
                }

                using (processMutex)
                {
                    // The wait lasts only 10 ms, so a second launch for the same kdqh and nsrsbh
                    // returns almost at once while the first still holds the mutex.
                    if (!processMutex.WaitOne(10, false))
                    {
                        //互斥量没有获取到
                        killCurrentThread();
                        return;
                    }

                    //--------------------常规处理--------------------
                    string baseDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    // The working folder is baseDir plus kdqh, "www" and nsrsbh joined together,
                    // and the template copies below go into it.
                    string kdqhDir = baseDir + @"\" + kdqh + "www" + nsrsbh;
                    // Example: kdqh "11" and nsrsbh "X" give
                    // baseDir\11wwwX\11wwwX\Alritec.DJGL.Plugin.App.dll.
                    string kdqhAppFile = baseDir + @"\" + kdqh + "www" + nsrsbh + @"\" + kdqh + "www" + nsrsbh + @"\Alritec.DJGL.Plugin.App.dll";

                    //如果文件夹不存在创建文件夹
                    if (!Directory.Exists(kdqhDir))
                    {
                        Directory.CreateDirectory(kdqhDir);
                    }

                    //如果文件不存在创将文件
                    if (!File.Exists(kdqhAppFile))
                    {
                        // File.Copy does not create folders, so the nested folder is created
                        // first; an existing DLL copy is never overwritten by a newer template.
                        Directory.CreateDirectory(kdqhDir + @"\" + kdqh + "www" + nsrsbh);
                        File.Copy(baseDir + @"\Alritec.DJGL.Plugin.App.dll", kdqhAppFile);
                    }
                    //多期指向
                    if (!File.Exists(kdqhDir + @"\bbbs.xml"))
                    {
                        // Each template file is copied only when the target is missing, so edits
                        // made in the taxpayer folder survive restarts.
                        File.Copy(baseDir + @"\bbbs.xml", kdqhDir + @"\bbbs.xml");
                    }

                    //设置路径参数
                    string propPath = Path.Combine(kdqhDir, "settings.xml");
                    string cnfg = Path.Combine(kdqhDir, "logconfig.xml");
                    if (!File.Exists(cnfg)) File.Copy(baseDir + @"\logconfig.xml", cnfg);
                    // The appender path is rewritten on every start, so each taxpayer logs to
                    // log.txt in its own folder, and the reconfigure on the next line picks it up.
                    Alritec.Framework.Plugin.Core.Util.XmlManager.SetNodeAttribute(cnfg, "configuration/log4net/appender[@name='RollingLogFileAppender']/file[@type='log4net.Util.PatternString']", "value", Path.Combine(kdqhDir, "log.txt"));
                    //重启日志，防止日志为空
                    log4net.Config.XmlConfigurator.Configure(new FileInfo(cnfg));

                    //2.初始化DLL
                    Alritec.Framework.Plugin.Core.Util.ToolUtil.GetLoginUserInfoEvent += new Alritec.Framework.Plugin.Core.Util.ToolUtil.GetLoginUserInfoDelegate(GetLoginUserInfo);
                    // Runs before any PropertyUtil read or write below, with the taxpayer folder
                    // as its argument.
                    Alritec.Framework.Plugin.Core.CoreStartup.LoadProperty(kdqhDir);

                    // ShowWindow with 0 hides the parent window; when IS_HIDE_WINDOWS is "1" the
                    // parent stays visible.
                    if (Alritec.Framework.Plugin.Core.Util.PropertyUtil.GetValue("IS_HIDE_WINDOWS") != "1")
                    {
                        // 隐藏父进程窗体，此处尽量在获取到句柄后隐藏最合适，能尽量减少用户看到后台窗体情况
                        ShowWindow(currentPreOrderHwnd, 0);
                    }

                    logger.Debug("父进程主窗体handle:" + currentPreOrderHwnd.ToString());

                    //3.退大单
                    if (qrcodeFlag == "1")
                    {
                        // TD_DZCL is set only when qrcodeFlag is "1"; otherwise it keeps whatever
                        // value was loaded.
                        Alritec.Framework.Plugin.Core.Util.PropertyUtil.SetValue("TD_DZCL", "1");
                    }

                    // These three values are read back after the main form closes to rebuild the
                    // temp.xml path.
                    Alritec.Framework.Plugin.Core.Util.PropertyUtil.SetValue("_DEFAULT_PATH", baseDir);
                    Alritec.Framework.Plugin.Core.Util.PropertyUtil.SetValue("_KPQH", kdqh);
                    Alritec.Framework.Plugin.Core.Util.PropertyUtil.SetValue("_NSRSBH", nsrsbh);

                    // 清空旧xml数据
                    try
                    {
                        extraWebClearData();
                    }
                    catch (Exception ex)
                    {
                        logger.Error("清空xml旧数据异常:" + ex.ToString());
                    }

                    string slh = "";
                    if (swjgzzjgdm.Length > 5)
                    {
                        // This keeps characters 0–1 and 4–5, so "110105000000" becomes "11" + "05"
                        // = "1105"; codes of five characters or fewer leave slh empty.
                        slh = swjgzzjgdm.Substring(0, 2) + swjgzzjgdm.Substring(4, 2);
                    }

                    logger.Info("将税务机关代码由12位变成8位:" + slh.ToUpper());
                    Alritec.Framework.Plugin.Core.Util.PropertyUtil.SetValue("SLH", slh.ToUpper());
                    Alritec.Framework.Plugin.Core.Util.PropertyUtil.SetValue("SBRUri", "https://invoice-gateway.example");
                    // This call is paired with the parameterless MsgWait calls made in the failure
                    // branch and after the base-data step.
                    Alritec.Framework.Plugin.Core.MessageDlg.MessageHelper.MsgWait("正在初始化...");

                    var tc = Alritec.Framework.Plugin.Core.TaxCardFactory.CreateTaxCard();
                    // The device receives the original Base64 login argument unchanged; on failure
                    // RetCode is logged and shown, and Main returns.
                    var licstatus = tc.TaxCardOpen(loginParamBase64, null);

                    if (!licstatus)
                    {
                        logger.Error("红字确认打开税控设备失败：" + tc.RetCode);
                        Alritec.Framework.Plugin.Core.MessageDlg.MessageHelper.MsgWait();
                        System.Windows.Forms.MessageBox.Show("红字确认打开税控设备失败：" + tc.RetCode);
                        return;
                    }

                    Alritec.Framework.Plugin.Core.MessageDlg.MessageHelper.MsgWait("正在上传基础资料...");

                    try
                    {
                        //更新基础资料
                        Alritec.Framework.MainForm.TC.UpdateBMs(true);
                        // The update calls run in this order; an exception stops the remaining
                        // calls, but it is only logged and startup continues.
                        Alritec.Framework.MainForm.TC.UpdateJYXFS();
                        Alritec.Framework.MainForm.TC.UpdateFPs(true, "");
                        Alritec.Framework.MainForm.TC.UpdateDJConfigs();
                        Alritec.Framework.MainForm.TC.UpdateXSDJ();
                        Alritec.Framework.MainForm.TC.ClearDir(false);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("上传基础资料或预置数据异常，不影响正常业务:" + ex.ToString());
                    }

                    Alritec.Framework.Plugin.Core.MessageDlg.MessageHelper.MsgWait();

                    Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    // Plugins are loaded from this executable only after properties and the tax
                    // card are ready.
                    Alritec.Framework.Plugin.Core.CoreStartup.LoadPlugins(assembly);
                    Alritec.Framework.MainForm.TC.DoDJZT();

                    Alritec.Framework.MainForm.FormMain dlg = null;
                    dlg = new Alritec.Framework.MainForm.MDIMainForm(currentPreOrderHwnd);
                    dlg.WindowState = FormWindowState.Maximized;
                    dlg.Activate();
                    // Application.Run blocks until the main form closes, and only then does the
                    // temp.xml cleanup run.
                    System.Windows.Forms.Application.Run(dlg);

                    //退出的时候将文件移除,去掉临时缓存数据
                    try
                    {
                        string dir = Alritec.Framework.Plugin.Core.Util.PropertyUtil.GetValue("_DEFAULT_PATH");
                        // This resolves to temp.xml in the taxpayer folder, unless the three
                        // properties were changed while the form was open.
                        string filePath = Path.Combine(dir, Alritec.Framework.Plugin.Core.Util.PropertyUtil.GetValue("_KPQH") + "www" + Alritec.Framework.Plugin.Core.Util.PropertyUtil.GetValue("_NSRSBH"), "temp.xml");
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("移除临时数据文件异常:" + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown, so the stack trace of a startup failure is not
                // recorded here.
                System.Windows.Forms.MessageBox.Show("登录发生异常, 启动登陆失败: " + ex.Message);
            }
            finally
            {
                Alritec.Framework.Plugin.Core.Util.PropertyUtil.Save();
                // ShowWindow with 9 restores the parent window hidden earlier, then brings it to
                // the foreground.
                ShowWindow(currentPreOrderHwnd, 9);
                SetForegroundWindow((int)currentPreOrderHwnd);
            }
        }

        private static void killCurrentThread()
        {
        }

        private static object[] GetLoginUserInfo()
        {
            return null;
        }

        private static bool extraWebClearData()
        {
            return true;
        }
    }
}
