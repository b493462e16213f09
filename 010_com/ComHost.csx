// The host's part of 010 under Mono (there is no COM here): plays the COM client that lives in the
// program's process. Runs the program's Main on a UI thread; once the main window shows, creates the
// add-in (ProgId com.ComButton1001) and calls Initialize and Add on that thread. Run from the repo root:
//   MONO_IOMAP=all xvfb-run -a csharp -r:System.Windows.Forms -r:bin/com.dll 010_com/ComHost.csx
using System.Reflection; using System.Text; using System.Threading; using System.Windows.Forms;
var login = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"kdqh\":\"11\",\"nsrsbh\":\"91110000TEST00001X\",\"swjgzzjgdm\":\"11101000000\",\"isAdmin\":\"1\",\"userName\":\"张三\",\"ver\":\"1.0\"}"));
var main = Assembly.LoadFrom("bin/Alritec.Framework.Startup.exe").GetType("Launcher.StartupProgram").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
var ui = new Thread(() => {
    EventHandler idle = null;
    idle = (s, e) => {
        var host = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.Contains("增值税发票税控开票软件"));
        if (host == null) return;
        Application.Idle -= idle;
        var add = new com.ComTest();
        add.Initialize();
        // The add-in's own window search (by process name and Windows' window list) can't find this
        // process under Mono, so the host hands it the main window the search would have found.
        com.ComTest.form = host;
        add.Add();
    };
    Application.Idle += idle;
    main.Invoke(null, new object[] { new[] { login } });
});
ui.SetApartmentState(ApartmentState.STA);
ui.Start();
ui.Join();
