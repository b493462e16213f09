using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core.Controls.PrintControl;
using Alritec.Framework.Plugin.Core.ExcelXml.Extensions;
using Alritec.Framework.Plugin.Core.MessageDlg;
using Xunit;

namespace PluginCore.Tests
{
    public class ControlsTests
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        static string TempFile(string text, string extension)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
            File.WriteAllText(file, text);
            return file;
        }

        static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        static T ShownTabs<T>(Form form) where T : TabControl, new()
        {
            T tabs = new T { Size = new Size(400, 200) };
            tabs.TabPages.Add("首页");
            tabs.TabPages.Add("发票");
            form.Controls.Add(tabs);
            form.Show();
            return tabs;
        }

        static bool SameImage(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        // The wait window closes when the work is done, and the next wait opens a new one.
        [Fact]
        public void WaitWindow_ClosesAndOpensAgain()
        {
            FieldInfo window = typeof(ProcessHelper).GetField("msg", BindingFlags.Static | BindingFlags.NonPublic);
            ProcessHelper.MsgWait("正在处理", 10, 1);
            Form first = (Form)window.GetValue(null);
            ProcessHelper.CloseMsg(null, 10, 10);
            Assert.True(first.IsDisposed);

            System.Threading.Thread again = new System.Threading.Thread(() => ProcessHelper.MsgWait("再次处理", 10, 2)) { IsBackground = true };
            again.Start();
            Assert.True(again.Join(5000));
            Form second = (Form)window.GetValue(null);
            Assert.True(second.Visible);
            ProcessHelper.CloseMsg(null, 10, 10);
        }

        // A menu file with a comment loads every item; the page fills the bar and stays the same on
        // repaint, and the arrows scroll within the items.
        [Fact]
        public void ToolBar_LoadsItsMenuAndScrollsWithinTheItems()
        {
            string xml = "<Menus><!-- 菜单 -->";
            for (int i = 0; i < 20; i++)
                xml += "<Menu MenuID='m" + i + "' Text='菜单" + i + "' Image='none'/>";
            string file = TempFile(xml + "</Menus>", ".xml");
            using (Form form = new Form { ClientSize = new Size(1000, 80) })
            {
                AlritecToolBar bar = new AlritecToolBar { Dock = DockStyle.Fill };
                form.Controls.Add(bar);
                form.Show();
                bar.Load(file);
                File.Delete(file);
                Button left = (Button)typeof(AlritecToolBar).GetField("leftButton", Private).GetValue(bar);
                Button right = (Button)typeof(AlritecToolBar).GetField("rightButton", Private).GetValue(bar);

                using (Bitmap first = Paint(bar))
                using (Bitmap second = Paint(bar))
                {
                    Assert.True(SameImage(first, second));
                    Assert.Equal(Color.FromArgb(240, 246, 255).ToArgb(), first.GetPixel(bar.Width - 95, bar.Height - 11).ToArgb());
                }
                Assert.True(right.Visible);
                Assert.False(left.Visible);

                for (int i = 0; i < 20 && right.Visible; i++)
                {
                    right.PerformClick();
                    Paint(bar).Dispose();
                }
                Assert.False(right.Visible);
                Assert.True(left.Visible);
            }
        }

        // With more menus than MaxMenuCount the menu keeps its height; the left half of the header
        // toggle lays out every menu, the right half only those that fit.
        [Fact]
        public void NavigateMenu_ShowMoreLaysOutEveryMenu()
        {
            Control menu = (Control)Activator.CreateInstance(typeof(NavigateMenuNode).Assembly.GetType("Alritec.Framework.Plugin.Core.Controls.NavigateMenu"));
            menu.Size = new Size(200, 100);
            NavigateMenuNode root = new NavigateMenuNode();
            for (int i = 0; i < 8; i++)
                root.Children.Add(new NavigateMenuNode("菜单" + i));
            menu.GetType().GetProperty("MaxMenuCount").SetValue(menu, 2);
            menu.GetType().GetProperty("Nodes").SetValue(menu, root);
            MethodInfo mouseUp = typeof(Control).GetMethod("OnMouseUp", Private);
            NavigateMenuNodeRect last = root.Children[7].NodeRect;

            mouseUp.Invoke(menu, new object[] { new MouseEventArgs(MouseButtons.Left, 1, menu.Width - 5, 10, 0) });
            Paint(menu).Dispose();
            Assert.Equal(0, last.Y);
            mouseUp.Invoke(menu, new object[] { new MouseEventArgs(MouseButtons.Left, 1, menu.Width - 25, 10, 0) });
            Paint(menu).Dispose();
            Assert.NotEqual(0, last.Y);
        }

        class PwTabs : TabControlPwSkin
        {
            public void ClickAt(Point point)
            {
                OnClick(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            }
        }

        // A click on the selected tab's close box, near its left and centred in its height, closes it.
        [Fact]
        public void PwTabs_ClickOnTheCloseBoxClosesTheSelectedTab()
        {
            using (Form form = new Form())
            {
                PwTabs tabs = ShownTabs<PwTabs>(form);
                TabPage closed = null;
                tabs.OnCloseing = (sender, e) => closed = ((TabCloseEventArgs)e).TabPage;
                TabPage first = tabs.TabPages[0];
                Rectangle tab = tabs.GetTabRect(0);

                tabs.ClickAt(new Point(tab.Left + 13, tab.Top + tab.Height / 2));
                Assert.Same(first, closed);
                Assert.Equal(1, tabs.TabCount);
            }
        }

        // Every tab, the first one too, is filled in the tab strip.
        [Fact]
        public void SkinTabs_PaintTheFirstTabInTheStrip()
        {
            using (Form form = new Form())
            {
                TabControlSkin tabs = ShownTabs<TabControlSkin>(form);
                Rectangle tab = tabs.GetTabRect(0);
                using (Bitmap bitmap = Paint(tabs))
                    Assert.Equal(tabs.ColorActivateB.ToArgb(), bitmap.GetPixel(tab.Left + 2, tab.Bottom - 2).ToArgb());
            }
        }

        // The open list paints each row's ShowText column, also after the selection is reset.
        [Fact]
        public void MultiCombo_ListPaintsItsRowsAfterTheSelectionIsReset()
        {
            DataTable table = new DataTable();
            table.Columns.Add("DM");
            table.Columns.Add("MC");
            table.Rows.Add("01", "北京");
            table.Rows.Add("02", "上海");
            table.Rows.Add("03", "广州");
            using (Form form = new Form())
            {
                AlritecMultiCombox combo = new AlritecMultiCombox { ShowText = "MC", DataSource = table };
                combo.Columns = new AlritecMultiCombox.AlritecComboxColumns(combo);
                combo.Columns.Add(new AlritecMultiCombox.AlritecComboxColumn("代码", "DM"));
                combo.Columns.Add(new AlritecMultiCombox.AlritecComboxColumn("名称", "MC"));
                form.Controls.Add(combo);
                form.Show();
                Control list = (Control)typeof(AlritecMultiCombox).GetField("mlistbox", Private).GetValue(combo);
                list.GetType().GetMethod("SetView").Invoke(list, null);
                list.Size = new Size(200, 80);

                combo.SelectedIndex = -1;
                Paint(list).Dispose();
            }
        }

        // A print template's control is found by its name, at any depth.
        [Fact]
        public void Canvas_FindsAControlByItsName()
        {
            string file = TempFile("<Canvas WidthMM='210' HeightMM='99' Landscape='False' MarginLeftMM='0' MarginRightMM='0'"
                + " MarginTopMM='0' MarginBottomMM='0' StartLocationXMM='0' StartLocationYMM='0'>"
                + "<AlritecPanel Name='head'><AlritecPanel Name='title'/></AlritecPanel></Canvas>", ".xml");
            Canvas canvas = new Canvas(file);
            File.Delete(file);

            Assert.Equal("title", canvas["title"].Name);
            Assert.Equal("head", canvas["head"].Name);
            Assert.Null(canvas["none"]);
        }

        // Both overloads list the files of the whole folder tree.
        [Fact]
        public void FileList_TakesInTheSubfolders()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "a.xml"), "");
            File.WriteAllText(Path.Combine(dir, "sub", "b.xml"), "");

            Assert.Equal(2, FolderExtensions.GetFileList(dir).Length);
            Assert.Equal(2, FolderExtensions.GetFileList(dir, "*.xml").Length);
            Directory.Delete(dir, true);
        }
    }
}
