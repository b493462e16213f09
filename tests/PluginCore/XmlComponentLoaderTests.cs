using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls;
using Xunit;

namespace PluginCore.Tests
{
    public class XmlComponentLoaderTests
    {
        // A layout names the multi-column combo; the loader builds it with the layout's properties, and it paints its underline.
        [Fact]
        public void Layout_BuildsAMultiComboWithItsProperties()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(file, "<Control type='Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox' assmbly='Alritec.Framework.Plugin.Core'"
                + " name='com_gfmc' Location='20, 10' Width='240' ShowText='MC' DrawHead='True' UnderLineStyle='MouseOver' BorderColor='Red'/>");
            XmlComponentLoader loader = new XmlComponentLoader();
            loader.XMLPath = file;
            new Panel().Controls.Add(loader);
            File.Delete(file);

            AlritecMultiCombox combo = loader.GetControlByName<AlritecMultiCombox>("com_gfmc");
            Assert.Same(combo, loader.Controls[0]);
            Assert.Equal(new Rectangle(20, 10, 240, 22), combo.Bounds);
            Assert.Equal("MC", combo.ShowText);
            Assert.True(combo.DrawHead);
            Assert.Equal(AlritecComboxBorderStyle.MouseOver, combo.UnderLineStyle);

            using (Bitmap bitmap = new Bitmap(300, 40))
            {
                combo.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 40));
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(200, 21).ToArgb());
            }
        }

        // A drop-down item of a tool strip gets its child items; a comment among them is skipped.
        [Fact]
        public void Layout_BuildsADropDownItemWithItsChildren()
        {
            const string Forms = "assmbly='System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089'";
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(file, "<Control type='System.Windows.Forms.ToolStrip' " + Forms + " name='toolStrip1'>"
                + "<Item type='System.Windows.Forms.ToolStripMenuItem' " + Forms + " name='FileMenu' Text='文件'><!-- 子菜单 -->"
                + "<Item type='System.Windows.Forms.ToolStripMenuItem' " + Forms + " name='OpenMenu' Text='打开'/></Item></Control>");
            XmlComponentLoader loader = new XmlComponentLoader();
            loader.XMLPath = file;
            new Panel().Controls.Add(loader);
            File.Delete(file);

            ToolStripMenuItem menu = loader.GetControlByName<ToolStripMenuItem>("FileMenu");
            Assert.Same(menu, loader.GetControlByName<ToolStrip>("toolStrip1").Items[0]);
            Assert.Equal("打开", Assert.Single(menu.DropDownItems.Cast<ToolStripItem>()).Text);
        }
    }
}
