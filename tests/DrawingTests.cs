/*
 * These tests drive the running main window through its toolbar buttons, menu items and mouse
 * handlers. They check the resulting nodes, wires, canvas bitmap, status label and tooltip. All of
 * them share the one window that App starts, so each test begins with App.New to close other
 * windows and empty the canvas, and the "app" collection keeps them from running at the same time.
 * Nodes are made either by choosing a gate and clicking the canvas or directly with CreateNode,
 * and wires are made by clicking one port and then another. The Koniec test closes the window and
 * then starts a new one, so tests run after it still have a window.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melberia;
using Xunit;

namespace Tests
{
    [Collection("app")]
    public class DrawingTests
    {
        /// <summary>
        /// The argument is the form's field name, such as menu2AND, not the item's visible text.
        /// </summary>
        static ToolStripMenuItem Gate(string item)
        {
            return App.Get<ToolStripMenuItem>(item);
        }

        /// <summary>
        /// The tests rely on Connections keeping wires in the order they were made.
        /// </summary>
        static Connection Last()
        {
            return (Connection)App.Form.Connections[App.Form.Connections.Count - 1];
        }

        /// <summary>
        /// Start and End of a wire are read only after this repaint, as the move and delete tests
        /// show.
        /// </summary>
        static void Paint()
        {
            App.Do(() => App.Get<PictureBox>("pictureBox1").Refresh());
        }

        /// <summary>
        /// An IN node and an OUT node, each named, wired by two port clicks.
        /// </summary>
        static Connection NamedWire()
        {
            // The arguments are x, y, an ID, the node name, the gate type, the input port names
            // and the output port name. An IN node has no inputs, and an OUT node has an empty
            // output.
            App.Do(() => App.Form.CreateNode(20, 20, 1, "A", "IN", new string[0], "a"));
            App.Do(() => App.Form.CreateNode(220, 20, 2, "Y", "OUT", new[] { "y" }, ""));
            // Ports count from 1. Wire clicks the start node's last port, which for A is its only
            // port, the output.
            App.Wire((Node)App.Form.Nodes[0], (Node)App.Form.Nodes[1], 1);
            Paint();
            return Last();
        }

        [Fact]
        public void GateMenuSelectsTheGateToPlace()
        {
            App.New();
            // These are the field names of the eight gate items, paired by position with the
            // active_gate name that each click should set.
            string[] items = { "menu2AND", "menu3AND", "menu2OR", "menu3OR", "xORToolStripMenuItem", "iNVToolStripMenuItem", "vstupToolStripMenuItem", "výstupToolStripMenuItem" };
            Assert.Equal(new[] { "AND2", "AND3", "OR2", "OR3", "XOR", "INV", "IN", "OUT" },
                items.Select(i => App.Do(() => { Gate(i).PerformClick(); return App.Form.active_gate.name; })));
        }

        [Fact]
        public void PridajThenClickPlacesANode()
        {
            App.New();
            Node n = App.Place(Gate("menu3AND"), 40, 30);
            Assert.Single(App.Form.Nodes);
            // The four child controls are the three inputs plus the output, which ClickPort
            // reaches by index.
            Assert.Equal(new[] { "AND3", "40", "30", "4" }, new[] { n.NodeObj.Name, n.NodeObj.Left.ToString(), n.NodeObj.Top.ToString(), n.NodeObj.Controls.Count.ToString() });
            Assert.NotNull(n.NodeObj.BackgroundImage);
            Assert.Contains(n.NodeObj, App.Get<PictureBox>("pictureBox1").Controls.Cast<Control>());
        }

        [Fact]
        public void TwoPortClicksAddAWireAndARightClickDropsAHalfDrawnOne()
        {
            App.New();
            Node a = App.Place(Gate("vstupToolStripMenuItem"), 10, 10);
            Node and = App.Place(Gate("menu2AND"), 100, 10);
            App.Do(() => App.Get<ToolStripButton>("toolConnect").PerformClick());
            App.Wire(a, and, 1);
            Connection c = Last();
            Assert.Matches("^con[0-9]+$", c.Name);
            Assert.Equal(new object[] { a, 1, and, 1 }, new object[] { c.StartNode, c.StartPort, c.EndNode, c.EndPort });

            // A port click starts a wire, the move stretches it, and the right click drops it. The
            // later click on AND port 2 then starts a new wire instead of finishing one, so one
            // connection remains and StartCon is true.
            App.ClickPort(a, 1);
            App.Mouse("pictureBox1_MouseMove", null, 60, 60);
            App.ClickCanvas(60, 60, MouseButtons.Right);
            App.ClickPort(and, 2);
            Assert.Single(App.Form.Connections);
            Assert.True(App.Form.StartCon);
        }

        [Fact]
        public void PosunThenDragMovesANodeAndItsWiresFollow()
        {
            App.New();
            Node a = App.Place(Gate("vstupToolStripMenuItem"), 10, 10);
            Node and = App.Place(Gate("menu2AND"), 100, 10);
            App.Wire(a, and, 1);
            App.Do(() => App.Get<ToolStripButton>("toolMoveNode").PerformClick());
            // The node itself is the sender. The asserted location shows its top left lands on the
            // move's point, 150, 90.
            App.Mouse("pictureBox1_MouseDown", and.NodeObj, 5, 5);
            App.Mouse("pictureBox1_MouseMove", and.NodeObj, 150, 90);
            App.Mouse("pictureBox1_MouseUp", and.NodeObj, 150, 90);
            Assert.Equal(new Point(150, 90), and.NodeObj.Location);
            Paint();
            // End is expected at the node's new left edge, 13 below its new top, so the wire
            // followed the move.
            Assert.Equal(new Point(150, 90 + 13), Last().End);
        }

        [Fact]
        public void VymazRemovesAClickedWireOrANodeWithItsWires()
        {
            App.New();
            Node a = App.Place(Gate("vstupToolStripMenuItem"), 10, 10);
            Node inv = App.Place(Gate("iNVToolStripMenuItem"), 100, 100);
            Node o = App.Place(Gate("výstupToolStripMenuItem"), 200, 10);
            App.Wire(a, inv, 1);
            App.Wire(inv, o, 1);
            Paint();
            // The delete tool acts on MouseDown, which PerformClick would not raise, so the
            // handler is called directly.
            App.Do(() => App.Call(App.Form, "toolConDel_MouseDown", App.Get<ToolStripButton>("toolConDel"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // The middle of the last wire, from inv to o, lies on that wire. Pressing there with
            // the delete tool removes it and leaves one wire.
            Point mid = new Point((Last().Start.X + Last().End.X) / 2, (Last().Start.Y + Last().End.Y) / 2);
            App.Mouse("pictureBox1_MouseDown", null, mid.X, mid.Y);
            Assert.Single(App.Form.Connections);

            // Clicking node a in delete mode removes it together with its wire to inv. The other
            // two nodes stay in order, and a's control leaves the canvas.
            App.Mouse("node_Click", a.NodeObj, 2, 2);
            Assert.Empty(App.Form.Connections);
            Assert.Equal(new[] { inv, o }, App.Form.Nodes.Cast<Node>());
            Assert.DoesNotContain(a.NodeObj, App.Get<PictureBox>("pictureBox1").Controls.Cast<Control>());
        }

        [Fact]
        public void MriezkaDrawsTheGridAndASecondClickClearsIt()
        {
            App.New();
            Bitmap area = App.Get<Bitmap>("DrawArea");
            App.Do(() => App.Get<ToolStripButton>("toolShowGrid").PerformClick());
            // Pixel 21, 21 lies on a grid line and 10, 10 does not. Alpha is 255 where drawn and 0
            // where clear.
            Assert.Equal(255, App.Do(() => area.GetPixel(21, 21).A));
            Assert.Equal(0, App.Do(() => area.GetPixel(10, 10).A));
            App.Do(() => App.Get<ToolStripButton>("toolShowGrid").PerformClick());
            Assert.Equal(0, App.Do(() => area.GetPixel(21, 21).A));
        }

        [Fact]
        public void ToolTestListsEveryWire()
        {
            App.New();
            Node a = App.Place(Gate("vstupToolStripMenuItem"), 10, 10);
            Node xor = App.Place(Gate("xORToolStripMenuItem"), 100, 10);
            App.Wire(a, xor, 1);
            // Both XOR inputs come from the same IN output, which gives two wires. toolTest shows
            // one message per wire, and Answer collects the messages as it closes them.
            App.Wire(a, xor, 2);
            string[] names = App.Form.Connections.Cast<Connection>().Select(c => c.Name).ToArray();
            Assert.Equal(names.Select(n => "Prepojenie " + n + " z IN do XOR"), App.Answer(() => App.Get<ToolStripButton>("toolTest").PerformClick()));
        }

        [Fact]
        public void ConnectAllWiresInputsToTheirNamedPorts()
        {
            App.New();
            App.Do(() =>
            {
                App.Form.CreateNode(10, 10, 1, "A", "IN", new string[0], "a");
                App.Form.CreateNode(100, 10, 2, "N", "INV", new[] { "a" }, "n");
                App.Form.CreateNode(200, 10, 3, "Y", "OUT", new[] { "n" }, "");
            });
            App.Do(() => App.Get<ToolStripButton>("toolConnectAll").PerformClick());
            // Ports are joined by name: A's output a feeds N's input a, and N's output n feeds Y's
            // input n. So the one function is Y equal to NOT A.
            Assert.Equal(new[] { "Y=!A" }, App.Do(() => App.Form.GetFunctions()).ToArray());

            // a name shared by two inputs wires input to input
            App.New();
            App.Do(() =>
            {
                App.Form.CreateNode(100, 10, 2, "N", "INV", new[] { "a" }, "n");
                App.Form.CreateNode(200, 60, 4, "Z", "OUT", new[] { "a" }, "");
                App.Form.CreateNode(200, 10, 3, "Y", "OUT", new[] { "n" }, "");
            });
            App.Do(() => App.Get<ToolStripButton>("toolConnectAll").PerformClick());
            // With no IN node, the inputs of N and Z share the name a, so two wires join them both
            // ways, port 1 to port 1. Y's port 1 is joined to N's port 2, its output, with Y as
            // the start.
            Assert.Equal(new[] { "N1Z1", "Z1N1", "Y1N2" }, App.Form.Connections.Cast<Connection>().Select(c => c.StartNode.Text + c.StartPort + c.EndNode.Text + c.EndPort));
            Paint();
        }

        [Fact]
        public void EachNewCommandClearsTheCanvas()
        {
            // The two toolbar buttons and the File menu's Nový item must each empty the nodes, the
            // wires and the canvas controls.
            foreach (Action command in new Action[] {
                () => App.Get<ToolStripButton>("toolNew").PerformClick(),
                () => App.Get<ToolStripButton>("newMenuButton").PerformClick(),
                () => App.Item("menuFile", "Nový").PerformClick() })
            {
                App.New();
                App.Wire(App.Place(Gate("vstupToolStripMenuItem"), 10, 10), App.Place(Gate("výstupToolStripMenuItem"), 100, 10), 1);
                App.Do(command);
                Assert.Empty(App.Form.Nodes);
                Assert.Empty(App.Form.Connections);
                Assert.Empty(App.Get<PictureBox>("pictureBox1").Controls);
            }
        }

        [Fact]
        public void NodeNameWirePortsAndPointerAreShown()
        {
            App.New();
            Connection c = NamedWire();
            // Double-clicking a node shows its name in a message box.
            Assert.Equal(new[] { "A" }, App.Answer(() => App.Call(App.Form, "nodePic_DoubleClick", c.StartNode.NodeObj, EventArgs.Empty)));

            Point mid = new Point((c.Start.X + c.End.X) / 2, (c.Start.Y + c.End.Y) / 2);
            App.Mouse("pictureBox1_MouseMove", null, mid.X, mid.Y);
            // The status label shows the canvas coordinates of the pointer.
            Assert.Equal("X: " + mid.X + " Y: " + mid.Y, App.Get<ToolStripStatusLabel>("lblCoord").Text);
            // Hovering over a wire sets the canvas tooltip to its start and end port names joined
            // by two dashes.
            Assert.Equal("a -- y", App.Do(() =>
            {
                // read before the warped pointer's own move event sets the tooltip again
                App.Mouse("pictureBox1_MouseHover", null, mid.X, mid.Y);
                return App.Get<ToolTip>("tip").GetToolTip(App.Get<PictureBox>("pictureBox1"));
            }));
        }

        [Fact]
        public void KoniecClosesTheWindowAndDisposesThePlugins()
        {
            App.New();
            frmMain closed = App.Form;
            // The plugin host is reached through the static Plugins field of Melberia.Global. The
            // first plugin is a Control, so its disposal can be checked.
            IList plugins = ((PluginFunctions)typeof(frmMain).Assembly.GetType("Melberia.Global").GetField("Plugins").GetValue(null)).AvailablePlugins;
            Control plugin = (Control)((Melberia.Types.AvailablePlugin)plugins[0]).Instance;
            App.Do(() => App.Item("menuFile", "Koniec").PerformClick());
            Assert.True(closed.IsDisposed);
            Assert.Empty(plugins);
            Assert.True(plugin.IsDisposed);
            // A new window with a new plugin host lets the tests that run after this one keep
            // working.
            App.Start(true);
        }
    }
}
