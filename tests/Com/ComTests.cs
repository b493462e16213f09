using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alritec.Framework.MainForm;
using com;
using Microsoft.Win32;
using Xunit;

namespace Tests.Com
{
    // The add-in's buttons on the main window's own toolbar; the main window is handed to the add-in
    // through ComTest.form, as its window search would (that search needs Windows' window list).
    [Collection("MainForm")]
    public class ComTests
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        const string NNuoMain = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\NNuoMain.exe";

        static ToolStrip Menu(Form main)
        {
            return (ToolStrip)main.Controls.Find("toolStripMenu", true)[0];
        }

        static string[] Names(ToolStrip menu)
        {
            return menu.Items.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
        }

        static MDIMainForm NewMain()
        {
            string dir = Path.Combine(Path.GetTempPath(), "com" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try { return new MDIMainForm(IntPtr.Zero); }
            finally { Environment.CurrentDirectory = cwd; }
        }

        static ComTest AddTo(Form main, ComTest add = null)
        {
            // the add-in finds the main window once it shows, when it has its window handle
            Assert.NotEqual(IntPtr.Zero, main.Handle);
            ComTest.form = main;
            add = add ?? new ComTest();
            add.Initialize();
            var worker = (BackgroundWorker)typeof(ComTest).GetField("backgroundWorkerCom", Private).GetValue(add);
            // the add-in's worker hands the toolbar change to the main window's thread: pump its events
            add.Add();
            Stopwatch timer = Stopwatch.StartNew();
            while (worker.IsBusy && timer.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.False(worker.IsBusy);
            return add;
        }

        static Image FormImage(string name)
        {
            return (Image)typeof(ComTest).Assembly.GetType("com.Form1").GetField(name).GetValue(null);
        }

        [Fact]
        public void AddPutsButtonsOnMainToolbarOnceAndDeleteButtonTakesThemOff()
        {
            using (MDIMainForm main = NewMain())
            {
                ToolStrip menu = Menu(main);
                string[] before = Names(menu);
                Thread addedOn = null;
                menu.ItemAdded += delegate { addedOn = Thread.CurrentThread; };
                ComTest add = AddTo(main);
                Assert.Same(Thread.CurrentThread, addedOn);
                Assert.Equal(before.Concat(new[] { "cardButton", "encoderButton" }), Names(menu));
                Assert.Equal(new[] { "查看我的企业名片", "智能编码" }, menu.Items.Cast<ToolStripItem>().Skip(before.Length).Select(i => i.Text));

                // a second add-in finds them there and adds none
                AddTo(main).Dispose();
                Assert.Equal(before.Length + 2, menu.Items.Count);

                add.DeleteButton();
                Assert.Equal(before, Names(menu));

                // the customer-service button only when NNuoMain.exe is registered
                RegistryKey key = Registry.LocalMachine.CreateSubKey(NNuoMain);
                try
                {
                    key.SetValue("", "NNuoMain.exe");
                    AddTo(main).Dispose();
                    Assert.Equal(new[] { "lanmenexButton", "cardButton", "encoderButton" }, Names(menu).Skip(before.Length));
                }
                finally
                {
                    key.Close();
                    Registry.LocalMachine.DeleteSubKey(NNuoMain, false);
                }
                add.Dispose();
            }
        }

        [Fact]
        public void ButtonsGoBeforeTheLabelWhichNarrowsThenWidensBack()
        {
            using (MDIMainForm main = NewMain())
            {
                ToolStrip menu = Menu(main);
                menu.Items.Clear();
                menu.Items.Add(new ToolStripButton("a") { Name = "a" });
                var label = new ToolStripLabel("name") { Name = "label", AutoSize = false };
                menu.Items.Add(label);
                ComTest add = AddTo(main);
                Assert.Equal(new[] { "a", "cardButton", "encoderButton", "label" }, Names(menu));
                Assert.Equal(100, label.Width);

                add.DeleteButton();
                Assert.Equal(new[] { "a", "label" }, Names(menu));
                Assert.Equal(300, label.Width);
                add.Dispose();
            }
        }

        // items: b a button, L a label, c our card button; the index is one-based
        [Theory]
        [InlineData("bb", 3, false)]
        [InlineData("bbbbbbbbb", 8, false)]
        [InlineData("bLbLb", 4, false)]
        [InlineData("bcL", 3, true)]
        public void GetIndexPicksLastLabelOrEighthPlace(string items, int index, bool exists)
        {
            var menu = new ToolStrip();
            foreach (char c in items)
                menu.Items.Add(c == 'L' ? new ToolStripLabel() : (ToolStripItem)new ToolStripButton { Name = c == 'c' ? "cardButton" : "b" });
            using (var add = new ComTest())
            {
                object[] args = { menu, false };
                Assert.Equal(index, typeof(ComTest).GetMethod("GetIndex", Private).Invoke(add, args));
                Assert.Equal(exists, args[1]);
            }
            menu.Dispose();
        }

        [Fact]
        public void ChangeImageIsKeptUntilTheCardButtonExists()
        {
            using (MDIMainForm main = NewMain())
            using (var add = new ComTest())
            {
                Func<Image> card = () => Menu(main).Items.Cast<ToolStripItem>().Single(i => i.Name == "cardButton").Image;
                add.ChangeImage(1);
                AddTo(main, add);
                Assert.Same(FormImage("imageE"), card());
                add.ChangeImage(2);
                Assert.Same(FormImage("imageD"), card());
                add.ChangeImage(7);
                Assert.Same(FormImage("imageB"), card());
                add.DeleteButton();
            }
        }
    }
}
