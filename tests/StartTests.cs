/*
 * Checks what the application sets up at start: the four plugins listed in the plugin menu, the
 * file and tools commands they add, and the window title. It also checks that a plugin's menu
 * entry opens a window describing it and that the help menu opens the about window. Lists are
 * sorted or compared as sets so that the order plugins load in doesn't matter.
 */
using System.Linq;
using System.Windows.Forms;
using Melberia;
using Xunit;

namespace Tests
{
    [Collection("app")]
    public class StartTests
    {
        [Fact]
        public void StartLoadsFourPluginsAndTheirCommands()
        {
            // Menu text is read through App.Do, presumably on the form's thread, and copied out to
            // an array before any assertion runs.
            string[] plugins = App.Do(() => App.Get<ToolStripMenuItem>("menuPlugin").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "PNML", "Simplifier", "Stavove automaty", "ToVHDLSaver" }, plugins.OrderBy(p => p));
            string[] file = App.Do(() => App.Get<ToolStripMenuItem>("menuFile").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            // The file menu may hold more items than these. Only the four plugin commands must
            // appear among them.
            Assert.Subset(file.ToList().ToHashSet(), new[] { "Otvor PNML...", "Ulož PNML...", "Otvor KISS...", "Uloz KISS..." }.ToHashSet());
            string[] tools = App.Do(() => App.Get<ToolStripMenuItem>("menuTools").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "Ulož do VHDL", "Zjednoduš" }, tools.OrderBy(t => t));
            Assert.Equal("Digi Creator", App.Do(() => App.Form.Text));
        }

        [Fact]
        public void PluginMenuItemShowsThatPlugin()
        {
            App.New();
            App.Do(() => App.Item("menuPlugin", "Stavove automaty").PerformClick());
            // Clicking the plugin entry is expected to open a frmPlug window. Its labels show that
            // plugin's name, author, description and version.
            frmPlug f = (frmPlug)App.Window("frmPlug");
            Assert.Equal("Stavove automaty", f.lblName.Text);
            Assert.Equal("Peter Horvát", f.lblAuthor.Text);
            Assert.Equal("Podpora pre stavové automaty.", f.lblDesc.Text);
            Assert.Equal("1.0.0", f.lblVersion.Text);
        }

        [Fact]
        public void AboutOpensTheAboutWindow()
        {
            App.New();
            App.Do(() => App.Item("pomocToolStripMenuItem", "O programe...").PerformClick());
            Assert.NotNull(App.Window("AboutBox"));
        }
    }
}
