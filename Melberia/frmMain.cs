/*
 * Runs the main window of a logic-gate schematic editor. Toolbar buttons set a mode string, and
 * mouse handlers on the canvas PictureBox and on each node's own PictureBox act on that mode to
 * place gates, drag them, draw wires and delete. Gate templates built at load give each node its
 * port offsets, and ports are numbered from 1, inputs first and then outputs. Connection records
 * join a start node and an end node by these numbers. Paint recomputes every wire from its nodes'
 * current positions, and the wire paths stored there are what later hit tests use. Public methods
 * let callers build nodes and wires by name, save them to files and derive one boolean expression
 * per OUT node by walking wires back to IN nodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melberia.Types;
using Melberia.Properties;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using PluginInterface;

namespace Melberia
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Every mouse handler subtracts this, the form location, the canvas Left and a fixed 5
        /// from the screen cursor X to get canvas coordinates. For example, cursor X 400, form Left
        /// 100 and pictureBox1.Left -4 give 400 - 100 + 4 - 5 - 89 = 210.
        /// </summary>
        int modX = 89;
	    /// <summary>
	    /// The Y counterpart of modX, used together with the canvas Top and a fixed 31 in the same
	    /// subtraction.
	    /// </summary>
	    int modY = 55;
        
        #region počiatočné premenné
        /// <summary>
        /// The order of this list is part of the contract: CreateNode and the gate menu handlers
        /// pick entries by position (0 AND2, 1 AND3, 2 OR2, 3 OR3, 4 XOR, 5 INV, 6 IN, 7 OUT, 8 a
        /// plugin's node), so frmMain_Load must add them in exactly that order.
        /// </summary>
        public ArrayList Gates = new ArrayList();
        /// <summary>
        /// Mode string that the canvas handlers test: "connect", "addnode", "movenode" or "delete".
        /// It starts empty, so clicks act on no mode until a tool button is pressed.
        /// </summary>
        string action = "";
        /// <summary>
        /// Connection objects that Paint draws and that the delete and tooltip code hit-test by
        /// their stroke path.
        /// </summary>
        public ArrayList Connections = new ArrayList();
        /// <summary>
        /// Node objects, each owning the PictureBox placed as a child of the canvas; removing a
        /// node must also remove and dispose that PictureBox.
        /// </summary>
        public ArrayList Nodes = new ArrayList();

        /// <summary>
        /// Shared tooltip for wires; MouseMove reconfigures it, and MouseHover disposes it and
        /// creates a new one.
        /// </summary>
        ToolTip tip = new ToolTip();
        
        #endregion
        
        #region ostatné funkcie

        /// <summary>
        /// After InitializeComponent, the static form field is pointed at this instance and
        /// main_menu at the designer's menu strip, so both can be reached through the public
        /// fields.
        /// </summary>
        public frmMain()
        {
            InitializeComponent(); 
            form = this;
            main_menu = mainMenu;
        }

        /// <summary>
        /// Returns the static field, which holds the most recently constructed frmMain rather than
        /// necessarily this instance.
        /// </summary>
        public frmMain GetForm
        {
            get { return form; }
        }

        #region menu
        private void menuKoniec_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The clicked menu item's text is the PlugName that Load gave it, and that text is the
        /// lookup key. A miss does nothing, and each hit opens a new, separate info window.
        /// </summary>
        private void menuPlug_Click(object sender, EventArgs e)
        {
            AvailablePlugin plugin = Global.Plugins.AvailablePlugins.Find(((ToolStripMenuItem)sender).Text);

            if (plugin != null)
            {
                frmPlug f = new frmPlug();
                f.lblAuthor.Text = plugin.Instance.Author;
                f.lblDesc.Text = plugin.Instance.Description;
                f.lblName.Text = plugin.Instance.PlugName;
                f.lblVersion.Text = plugin.Instance.Version;
                f.Show();
            }  
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs on every close path, the Koniec menu item included, so plugins are released before
        /// the form goes away.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // zatvor pluginy
            Global.Plugins.ClosePlugins();
        }

        /// <summary>
        /// Builds the gate templates first, because CreateNode and the gate menus index into Gates,
        /// and then loads plugins. Port offsets are relative to the node box's top-left corner, and
        /// the order of AddPortIN and AddPortOUT calls fixes the port numbers.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            ///////// nacitanie mozných vstupnych a vystupnych portov
            // AND2
            Gate tempGate = new Gate();
            // Gate is a struct whose lists start out null, so each template needs fresh lists
            // before AddPortIN can add to them.
            tempGate.PortsIN = new ArrayList();
            tempGate.PortsOUT = new ArrayList();
            tempGate.AddPortIN(000, 13, "");
            tempGate.AddPortIN(000, 30, "");
            tempGate.AddPortOUT(043, 21,"");
            tempGate.name = "AND2";
            Gates.Add(tempGate);

            // AND3
            tempGate = new Gate();
            tempGate.PortsIN = new ArrayList();
            tempGate.PortsOUT = new ArrayList();
            tempGate.AddPortIN(000, 10, "");
            tempGate.AddPortIN(000, 20, "");
            tempGate.AddPortIN(000, 30, "");
            tempGate.AddPortOUT(043, 21, "");
            tempGate.name = "AND3";
            Gates.Add(tempGate);

            // OR2
            tempGate = new Gate();
            tempGate.PortsIN = new ArrayList();
            tempGate.PortsOUT = new ArrayList();
            tempGate.AddPortIN(000, 13, "");
            tempGate.AddPortIN(000, 30, "");
            tempGate.AddPortOUT(043, 21, "");
            tempGate.name = "OR2";
            Gates.Add(tempGate);

            // OR3
            tempGate = new Gate();
            tempGate.PortsIN = new ArrayList();
            tempGate.PortsOUT = new ArrayList();
            tempGate.AddPortIN(000, 10, "");
            tempGate.AddPortIN(000, 20, "");
            tempGate.AddPortIN(000, 30, "");
            tempGate.AddPortOUT(043, 21, "");
            tempGate.name = "OR3";
            Gates.Add(tempGate);

            // XOR
            tempGate = new Gate();
            tempGate.PortsIN = new ArrayList();
            tempGate.PortsOUT = new ArrayList();
            tempGate.AddPortIN(000, 13, "");
            tempGate.AddPortIN(000, 30, "");
            tempGate.AddPortOUT(043, 21, "");
            tempGate.name = "XOR";
            Gates.Add(tempGate);

            // INV
            tempGate = new Gate();
            tempGate.PortsIN = new ArrayList();
            tempGate.PortsOUT = new ArrayList();
            tempGate.AddPortIN(000, 20, "");
            tempGate.AddPortOUT(043, 21, "");
            tempGate.name = "INV";
            Gates.Add(tempGate);

            // IN
            tempGate = new Gate();
            tempGate.PortsIN = new ArrayList();
            tempGate.PortsOUT = new ArrayList();
            // IN has no inputs and one output, placed at 2,2 inside its 10 by 10 box, so that
            // output is its port 1.
            tempGate.AddPortOUT(002, 02, "");
            tempGate.name = "IN";
            Gates.Add(tempGate);

            // OUT
            tempGate = new Gate();
            tempGate.PortsOUT = new ArrayList();
            tempGate.PortsIN = new ArrayList();
            // OUT's single input becomes port 1, which GetFunctions relies on when it asks for the
            // driver of port 1.
            tempGate.AddPortIN(002, 02, "");
            tempGate.name = "OUT";
            Gates.Add(tempGate);

            // PLACE0 to PLACE5, TRANSITION and STATE from the plugins; CreateNode names it by type
            tempGate = new Gate();
            tempGate.PortsIN = new ArrayList();
            tempGate.PortsOUT = new ArrayList();
            tempGate.AddPortIN(000, 20, "");
            tempGate.AddPortOUT(043, 21, "");
            // Placeholder name; the CreateNode overload renames only its own copy, so this
            // template keeps "NODE".
            tempGate.name = "NODE";
            Gates.Add(tempGate);
            //////// koniec nacitania
            
            active_gate = ((Gate)Gates[0]);

            // buffer
            DrawArea = new Bitmap(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            // These paint flags are set on the form itself; pictureBox1 keeps its own settings.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // penpic1 built here serves as the hit-test pen for wires, and its width is set to 20
            // before each test.
            gpic1 = pictureBox1.CreateGraphics();
            brushpic1 = new SolidBrush(Color.Black);
            penpic1 = new Pen(brushpic1);

            // plugin menu
            Global.Plugins.FindPlugins(Application.StartupPath + "\\Plugins");
            // Adds one Plugin menu entry per plugin, titled with its PlugName and wired to
            // menuPlug_Click.
            foreach (AvailablePlugin plugin in Global.Plugins.AvailablePlugins)
            {
                ToolStripMenuItem plug = new ToolStripMenuItem();
                plug.Text = plugin.Instance.PlugName;
                plug.Click += new System.EventHandler(this.menuPlug_Click);
                this.menuPlugin.DropDownItems.Add(plug);
                plug = null;
            }
        } // Form Load

        private void menuPlugin_Click(object sender, EventArgs e)
        {  
        }

        private void toolStripContainer1_TopToolStripPanel_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles a dot grid drawn on the DrawArea bitmap; Paint draws that bitmap over the wires,
        /// and Refresh at the end shows the change.
        /// </summary>
        private void toolShowGrid_Click(object sender, EventArgs e)
        {
            Graphics tempG = Graphics.FromImage(DrawArea);

            if (GridOn!=true)
            {
                SolidBrush tempBrush = new SolidBrush(Color.Black);
                Pen tempPen = new Pen(tempBrush);
                // One 3 by 3 dot every 20 pixels, with both ends included. For a working area 1280
                // wide, X runs 0 to 64, which gives 65 columns with the last at 1280.
                for (int X = 0; X <= Screen.PrimaryScreen.WorkingArea.Width / 20; X++)
                    for (int Y = 0; Y <= Screen.PrimaryScreen.WorkingArea.Height / 20; Y++)
                        tempG.FillEllipse(tempBrush, X * 20, Y * 20, 3, 3);
                tempG.Dispose();
                GridOn = true;
            }
            else
            {
                // Clearing wipes the whole bitmap to transparent, not just the dots.
                tempG.Clear(Color.Transparent);
                tempG.Dispose();
                GridOn = false;
            }
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Enters connect mode; while a connection is pending, MouseMove draws a line from its
        /// start port to the cursor.
        /// </summary>
        private void toolConnect_Click(object sender, EventArgs e)
        {
            action = "connect";
            toolAction.Text = action;
        }

        /// <summary>
        /// Shared by the canvas and by every node PictureBox, so sender is whichever control was
        /// pressed.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            int newMX,newMY;
            newMX = ((Cursor.Position.X - this.Location.X - this.pictureBox1.Left - 5) - modX);
            newMY = ((Cursor.Position.Y - this.Location.Y - this.pictureBox1.Top - 31) - modY);
            // Remembers the pressed control; MouseMove drags it only if it is a node PictureBox.
            if (action == "movenode")
            {
                active_object = sender;
            }
            else if (action == "delete")
            {
                Connection tempCon = null;
                // A width-20 pen catches points up to about 10 pixels either side of a wire. The
                // loop does not stop at the first hit, so the last wire in list order under the
                // point is the one removed, one per press, and the paths tested are those from the
                // last Paint.
                foreach (Connection c in Connections)
                {
                    penpic1.Width = 20;
                    if (c.Path.IsOutlineVisible(e.X, e.Y, penpic1) == true)
                        {
                            tempCon = c;
                        }
                }
                if (tempCon!=null)
                {
                Connections.Remove(tempCon);
                pictureBox1.Refresh();
                }
            }

            // Set in every mode; MouseUp clears it, and movenode dragging needs it true.
            mouseDown = true;
        }

        /// <summary>
        /// Holds the half-built wire in active_object and adds nothing to Connections yet; calling
        /// again replaces any pending one. The port number is 1-based, inputs first.
        /// </summary>
        public void StartConnection(Node n,int port)
        {
            Connection newCon = new Connection();
            newCon.StartNode = n;
            newCon.StartPort = port;
            active_object = newCon;
            StartCon = true;
        }

        /// <summary>
        /// Ignored unless a start is pending. ConCount advances only on success, so the wires are
        /// named con1, con2 and so on, and Cleanup does not reset the count.
        /// </summary>
        public void EndConnection(Node n,int port)
        {
            if (StartCon == true)
            {
                Connection c = (Connection)active_object;
                ConCount++;
                c.Name = "con" + ConCount;
                c.EndNode = n;
                c.EndPort= port;

                Connections.Add(c);
                StartCon = false;
            }
        }

        private void Node_MouseMove(object sender, MouseEventArgs e)
        {
            int newMX,newMY;
            newMX = ((Cursor.Position.X - this.Location.X - this.pictureBox1.Left - 5) - modX);
            newMY = ((Cursor.Position.Y - this.Location.Y - this.pictureBox1.Top - 31) - modY);
            lblCoord.Text = "X: " + newMX.ToString() + " Y: " + newMY.ToString();
            if (action == "movenode" & mouseDown == true)
            {
                if (active_object.GetType() == typeof(PictureBox))
                {
                    if (((PictureBox)active_object).Tag != null)
                    {
                        if (((PictureBox)active_object).Tag.ToString() == "node")
                        {
                            ((PictureBox)active_object).Top = newMY;
                            ((PictureBox)active_object).Left = newMX;
                            pictureBox1.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Coordinates come from the screen cursor, not from e, so they are canvas-relative even
        /// when a node PictureBox raises the event.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            int newMX, newMY;
            newMX = ((Cursor.Position.X - this.Location.X - this.pictureBox1.Left - 5) - modX);
            newMY = ((Cursor.Position.Y - this.Location.Y - this.pictureBox1.Top - 31) - modY);
            lblCoord.Text = "X: " + newMX.ToString() + " Y: " + newMY.ToString();
            string text;
            
            // For each wire under the cursor the tooltip shows the start port's name; an output
            // start port always shows ConOut[0], and a later hit overwrites an earlier one.
            foreach (Connection c in Connections)
            {
                penpic1.Width = 20;
                if (c.Path.IsOutlineVisible(newMX, newMY, penpic1) == true)
                {
                    tip.AutoPopDelay =200;
                    tip.InitialDelay = 1000;
                    tip.ShowAlways = true;
                    text="";
                    if (c.StartPort>c.StartNode.ConIN.Count)
                        text = c.StartNode.ConOut[0].ToString();
                    else
                        text = c.StartNode.ConIN[c.StartPort-1].ToString();
                        
                    tip.SetToolTip(this.pictureBox1,text );
                }
            }
            
            // A fresh Graphics for this move only, disposed at the end together with the pen and
            // brush.
            System.Drawing.Graphics PBG;
            System.Drawing.SolidBrush brush;
            System.Drawing.Pen pen;
            PBG = this.pictureBox1.CreateGraphics();
            brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            pen = new System.Drawing.Pen(brush);

            if (action == "connect" & StartCon == true)
            {
                // The start port's position is the node's Top/Left plus child control StartPort-1
                // of its PictureBox, which the code takes as that port's marker.
                int portY = ((Connection)active_object).StartNode.NodeObj.Top + ((Connection)active_object).StartNode.NodeObj.Controls[((Connection)active_object).StartPort - 1].Top;
                int portX = ((Connection)active_object).StartNode.NodeObj.Left + ((Connection)active_object).StartNode.NodeObj.Controls[((Connection)active_object).StartPort - 1].Left;
                // Refresh repaints first, which erases the previous rubber-band line; the new line
                // is drawn straight onto the control and lasts only until the next repaint.
                this.pictureBox1.Refresh();
                PBG.DrawLine(pen, portX, portY, newMX, newMY);
            }
            else if (action == "movenode" & mouseDown == true)
            {
                // pictureBox1 has no Tag set in the designer, so pressing empty canvas and
                // dragging moves nothing; only controls tagged "node" move.
                if (active_object.GetType() == typeof(PictureBox))
                {
                    if (((PictureBox)active_object).Tag != null)
                    {
                        if (((PictureBox)active_object).Tag.ToString() == "node")
                        {
                            ((PictureBox)active_object).Top = newMY;
                            ((PictureBox)active_object).Left = newMX;
                            pictureBox1.Refresh();
                        }
                    }
                }
            }
            pen.Dispose();
            brush.Dispose();
            PBG.Dispose();
        }

        /// <summary>
        /// Releasing the button ends any drag that MouseMove was doing.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            int newMX, newMY;
            newMX = ((Cursor.Position.X - this.Location.X - this.pictureBox1.Left - 5) - modX);
            newMY = ((Cursor.Position.Y - this.Location.Y - this.pictureBox1.Top - 31) - modY);

            mouseDown = false;
        }

        /// <summary>
        /// Recomputes each wire's ends from its nodes' current positions, so moved nodes carry
        /// their wires along. RefreshPath rebuilds the Path that the hit tests use. For example, a
        /// port marker at 43,21 in a node at Left 100, Top 50 gives a wire end at 143,71.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            {
                Graphics g = e.Graphics;
                SolidBrush blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                Pen p = new Pen(blackBrush);
                int r, l;
                int r2, l2;

                foreach (Connection c in Connections)
                {
                    r = c.StartNode.NodeObj.Top + c.StartNode.NodeObj.Controls[c.StartPort - 1].Top;
                    l = c.StartNode.NodeObj.Left + c.StartNode.NodeObj.Controls[c.StartPort - 1].Left;

                    r2 = c.EndNode.NodeObj.Top + c.EndNode.NodeObj.Controls[c.EndPort - 1].Top;
                    l2 = c.EndNode.NodeObj.Left + c.EndNode.NodeObj.Controls[c.EndPort - 1].Left;

                    c.Start = new Point(l, r);
                    c.End = new Point(l2, r2);

                    c.RefreshPath();

                    
                    g.DrawPath(p, c.Path);
                }
                p.Dispose();
                blackBrush.Dispose();
                // Drawn after the wires, so grid dots lie on top of them.
                g.DrawImage(DrawArea, 0, 0, DrawArea.Width, DrawArea.Height); 
            }
        }

        /// <summary>
        /// Enters add mode; each later click on empty canvas places a node of active_gate.
        /// </summary>
        private void toolAddNode_Click(object sender, EventArgs e)
        {

            action = "addnode";
            toolAction.Text = action;
        }

        /// <summary>
        /// Only the canvas raises this Click; node PictureBoxes use node_Click. The cast assumes
        /// the args carry the mouse button.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            int newMX, newMY;
            newMX = ((Cursor.Position.X - this.Location.X - this.pictureBox1.Left - 5) - modX);
            newMY = ((Cursor.Position.Y - this.Location.Y - this.pictureBox1.Top - 31) - modY);
            if (action == "addnode")
            {
                CreateNode(newMX, newMY);
            }
            // A right click cancels any pending wire; in addnode mode it also places a node first,
            // since that check comes before.
            if (((System.Windows.Forms.MouseEventArgs)e).Button == MouseButtons.Right)
            {
                StartCon = false;
                pictureBox1.Refresh();

            } 
            pictureBox1.Refresh();
        }

        #region create node
        /// <summary>
        /// Overload that builds a node from described data. Type selects the template; PLACE0 to
        /// PLACE5, TRANSITION and STATE get one input and one output and keep Type as their name.
        /// An unknown Type keeps whatever active_gate was before. portsIN needs at least as many
        /// names as the gate has inputs, or indexing throws. Every output gets the single portsOUT
        /// name.
        /// </summary>
        public void CreateNode(int x, int y, int ID, string Name, string Type, string[] portsIN, string portsOUT)
        {
            PictureBox tempPic = new PictureBox();
            switch (Type)
            {
                case "AND2":
                    active_gate = ((Gate)Gates[0]);
                    break;
                case "AND3":
                    active_gate = ((Gate)Gates[1]);
                    break;
                case "OR2":
                    active_gate = ((Gate)Gates[2]);
                    break;
                case "OR3":
                    active_gate = ((Gate)Gates[3]);
                    break;
                case "XOR":
                    active_gate = ((Gate)Gates[4]);
                    break;
                case "INV":
                    active_gate = ((Gate)Gates[5]);
                    break;
                case "IN":
                    active_gate = ((Gate)Gates[6]);
                    break;
                case "OUT":
                    active_gate = ((Gate)Gates[7]);
                    break;
                case "PLACE0":
                case "PLACE1":
                case "PLACE2":
                case "PLACE3":
                case "PLACE4":
                case "PLACE5":
                case "TRANSITION":
                case "STATE":
                    active_gate = ((Gate)Gates[8]);
                    // active_gate holds an unboxed copy, so this renames only that copy and
                    // Gates[8] keeps "NODE". active_gate stays on this type afterwards, so later
                    // click-placed nodes use it too.
                    active_gate.name = Type;
                    break;
            }

            

            tempPic.Top = (y);
            tempPic.Left = (x);
            tempPic.Height = 50;
            tempPic.Width = 50;
            // The PictureBox name carries the node's type; UlozUzly saves it, GetFunctions and
            // ExpressionOf switch on it, and toolTest prints it.
            tempPic.Name = active_gate.name;
            tempPic.BorderStyle = BorderStyle.FixedSingle;
            tempPic.BackColor = Color.White;
            // The "node" tag is what lets MouseMove drag this control.
            tempPic.Tag = "node";
            tempPic.BackgroundImageLayout = ImageLayout.Stretch;

            if (active_gate.name == "AND2")
            {
                tempPic.BackgroundImage = Resources.IEC_AND2;
            }

            if (active_gate.name == "AND3")
            {
                tempPic.BackgroundImage = Resources.IEC_AND3;
            }

            if (active_gate.name == "INV")
            {
                tempPic.BackgroundImage = Resources.IEC_NOT;
            }

            if (active_gate.name == "OR2")
            {
                tempPic.BackgroundImage = Resources.IEC_OR2;
            }

            if (active_gate.name == "OR3")
            {
                tempPic.BackgroundImage = Resources.IEC_OR3;
            }

            if (active_gate.name == "XOR")
            {
                tempPic.BackgroundImage = Resources.IEC_XOR;
            }

            // IN and OUT become 10 by 10 boxes with no image; gate types with no matching image
            // stay plain white.
            if (active_gate.name == "IN" || active_gate.name == "OUT")
            {
                tempPic.Height = 10;
                tempPic.Width = 10;
            }


            // Node boxes share the canvas mouse handlers, so pressing and dragging on a node
            // works, and MouseDown records the node box as active_object.
            tempPic.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            tempPic.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
            tempPic.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
            tempPic.MouseClick += new MouseEventHandler(node_Click);
            tempPic.DoubleClick += new EventHandler(nodePic_DoubleClick);


            Node tempNode = new Node();
            tempNode.NodeObj = tempPic;
            int i = 0;


            foreach (ConPort p in active_gate.PortsIN)
            {
                tempNode.AddIn(p.x, p.y, portsIN[i]);
                i++;
            }

            foreach (ConPort p in active_gate.PortsOUT)
            {
                tempNode.AddOut(p.x, p.y, portsOUT);
            }

            // ID is set only by this overload. NodeCount is not advanced here, so names from
            // CreateNode(x, y) continue from the old count.
            tempNode.ID = ID;
            tempNode.Text = Name;
            Nodes.Add(tempNode);

            // As a child of pictureBox1, the box's Top/Left are canvas coordinates, the same space
            // that Paint and dragging use.
            this.pictureBox1.Controls.Add(tempPic);
            this.pictureBox1.Invalidate();
        }

        /// <summary>
        /// Looks for another node, never n itself, that has a port with the given name. A leading
        /// '!' is stripped first so negated names still match. Returns [node, index] for the first
        /// hit, index counting the ports from 0, inputs first, or null when nothing matches.
        /// </summary>
        public ArrayList FindNode(Node n,string port)
        {
            // Nodes are compared by reference, so a node never matches its own port. Inputs are
            // searched before outputs within each node, and nodes in list order.
            ArrayList tempArr = new ArrayList();
            if (port.StartsWith("!"))
            {
                port = port.Substring(1);
            }
            foreach (Node tempNode in Nodes)
            {
                foreach (string p in tempNode.ConIN)
                {
                    if (p == port & (n != tempNode))
                    {
                        tempArr.Add(tempNode);
                        tempArr.Add(tempNode.ConIN.IndexOf(p));
                        return tempArr;
                    }
                }
                foreach (string p in tempNode.ConOut)
                {
                    if (p == port & (n != tempNode))
                    {
                        tempArr.Add(tempNode);
                        // Output indexes are shifted past the inputs. For a node with 2 inputs
                        // whose ConOut[0] matches, the result is 2, and ConnectAll's +1 turns it
                        // into port 3.
                        tempArr.Add(tempNode.ConOut.IndexOf(p)+tempNode.ConIN.Count);
                        return tempArr;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Wires each input port of every node to the first other port found with the same name.
        /// Existing wires are not checked, so a second call adds the same wires again.
        /// </summary>
        public void ConnectAll()
        {
            foreach (Node n in Nodes)
            {
                foreach (string port in n.ConIN)
                {
                    // IndexOf finds the first equal name, so two inputs of one node with the same
                    // name both start at the first one's port.
                    StartConnection(n, n.ConIN.IndexOf(port)+1);
                    try
                    {
                        // When FindNode returns null the indexing throws and the catch swallows
                        // it, leaving StartCon true with an unfinished connection that the next
                        // StartConnection replaces.
                        EndConnection((Node)FindNode(n, port)[0], (int)FindNode(n, port)[1]+1);
                    }
                    catch{}
                     
                }
            }
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Places a node of the current active_gate with empty port names at canvas position x, y,
        /// named by its type and a running number (IN1, AND22, ...).
        /// </summary>
        public void CreateNode(int x, int y)
        {
            PictureBox tempPic = new PictureBox();
            tempPic.Top = (y);
            tempPic.Left = (x);
            tempPic.Height = 50;
            tempPic.Width = 50;
            tempPic.Name = active_gate.name;
            tempPic.BorderStyle = BorderStyle.FixedSingle;
            tempPic.BackColor = Color.White;
            tempPic.Tag = "node";
            tempPic.BackgroundImageLayout = ImageLayout.Stretch;

            if (active_gate.name == "AND2")
            {
                tempPic.BackgroundImage = Resources.IEC_AND2;
            }

            if (active_gate.name == "AND3")
            {
                tempPic.BackgroundImage = Resources.IEC_AND3;
            }

            if (active_gate.name == "INV")
            {
                tempPic.BackgroundImage = Resources.IEC_NOT;
            }

            if (active_gate.name == "OR2")
            {
                tempPic.BackgroundImage = Resources.IEC_OR2;
            }

            if (active_gate.name == "OR3")
            {
                tempPic.BackgroundImage = Resources.IEC_OR3;
            }

            if (active_gate.name == "XOR")
            {
                tempPic.BackgroundImage = Resources.IEC_XOR;
            }

            if (active_gate.name == "IN" || active_gate.name == "OUT")
            {
                tempPic.Height = 10;
                tempPic.Width = 10;
            }


            tempPic.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            tempPic.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
            tempPic.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
            tempPic.MouseClick += new MouseEventHandler(node_Click);
            tempPic.DoubleClick += new EventHandler(nodePic_DoubleClick);


            Node tempNode = new Node();
            tempNode.NodeObj = tempPic;

            foreach (ConPort p in active_gate.PortsIN)
            {
                tempNode.AddIn(p.x, p.y,"");
            }

            foreach (ConPort p in active_gate.PortsOUT)
            {
                tempNode.AddOut(p.x, p.y,"");
            }
            
            // One counter shared by all types: after four placed nodes, placing an XOR names it
            // XOR5.
            NodeCount++;
            tempNode.Text = active_gate.name + NodeCount;
            Nodes.Add(tempNode);

            this.pictureBox1.Controls.Add(tempPic);
            this.pictureBox1.Invalidate();
        }

        /// <summary>
        /// Cancels any pending wire, then shows the label of the node whose box was double-clicked.
        /// </summary>
        private void nodePic_DoubleClick(object sender, EventArgs e)
        {
            StartCon = false;
            pictureBox1.Refresh();
            foreach (Node node in Nodes)
            {
                if (node.NodeObj == ((PictureBox)sender))
                {
                    MessageBox.Show(node.Text);
                }
            }
        }

        /// <summary>
        /// Cancels any pending wire on every node click; in delete mode it also removes the node
        /// with all its wires and its PictureBox.
        /// </summary>
        private void node_Click(object sender, EventArgs e)
        {
            StartCon = false;
            this.pictureBox1.Refresh();
            if (this.action == "delete")
            {
                foreach (Node n in Nodes)
                {
                    if (n.NodeObj == (System.Windows.Forms.PictureBox)sender)
                    {
                        this.active_object = n;
                        ArrayList tempArr = new ArrayList();

                        // Wires are collected into a separate list first, because removing from
                        // Connections while enumerating it would throw.
                        foreach (Connection c in Connections)
                        {
                            if (c.StartNode == (Node)active_object || c.EndNode == (Node)active_object)
                            {
                                tempArr.Add(c);
                            }
                        }
                        foreach (Connection c in tempArr)
                        {
                            Connections.Remove(c);
                        }
                        // Removing and disposing the box does not touch Nodes, so the enclosing
                        // loop keeps running.
                        pictureBox1.Controls.Remove((System.Windows.Forms.PictureBox)sender);
                        ((System.Windows.Forms.PictureBox)sender).Dispose();
                    }
                }
                // Done after the loop, since Nodes is being enumerated inside it.
                Nodes.Remove((Node)active_object);
                pictureBox1.Invalidate();
            }

        }
        #endregion

        private void toolMoveNode_Click(object sender, EventArgs e)
        {
            this.action = "movenode";
            this.toolAction.Text = action;
        }

        /// <summary>
        /// NodeObj.Name holds the node type, so each message names types, for example "Prepojenie
        /// con1 z IN do AND2".
        /// </summary>
        private void toolTest_Click(object sender, EventArgs e)
        {
            foreach (Connection c in Connections)
            {
                MessageBox.Show("Prepojenie " + c.Name + " z " + c.StartNode.NodeObj.Name + " do " + c.EndNode.NodeObj.Name);
            }
        }

        /// <summary>
        /// Rebuilds the wire tooltip with zero delay and both end names, for example "a -- b".
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            int newMX, newMY;
            newMX = ((Cursor.Position.X - this.Location.X - this.pictureBox1.Left - 5) - modX);
            newMY = ((Cursor.Position.Y - this.Location.Y - this.pictureBox1.Top - 31) - modY);

            foreach (Connection c in Connections)
            {
                penpic1.Width = 20;
                if (c.Path.IsOutlineVisible(newMX, newMY, penpic1) == true)
                {
                    // The old tooltip is disposed before a new one replaces it, once for each wire
                    // under the cursor.
                    tip.Dispose();
                    tip = new ToolTip();
                    tip.AutomaticDelay = 0;
                    tip.InitialDelay = 0;
                    tip.ShowAlways = true;
                    string text = "";
                    // For an output port the name shown is always ConOut[0], whichever output the
                    // wire uses.
                    if (c.StartPort > c.StartNode.ConIN.Count)
                        text = c.StartNode.ConOut[0].ToString();
                    else
                        text = c.StartNode.ConIN[c.StartPort - 1].ToString();

                    string text2 = "";
                    if (c.EndPort > c.EndNode.ConIN.Count)
                        text2 = c.EndNode.ConOut[0].ToString();
                    else
                        text2 = c.EndNode.ConIN[c.EndPort - 1].ToString();

                    tip.SetToolTip(this.pictureBox1, text+" -- "+text2);
                }
            }
        }

        /// <summary>
        /// Delete mode is set when the button is pressed, not on a full click.
        /// </summary>
        private void toolConDel_MouseDown(object sender, MouseEventArgs e)
        {
            toolAction.Text = "delete";
            action = "delete";
        }

        /// <summary>
        /// The gate menus pick templates by position, matching the order that Load builds them in.
        /// </summary>
        private void menu2AND_Click(object sender, EventArgs e)
        {
            active_gate = ((Gate)Gates[0]);
        }

        private void menu3AND_Click(object sender, EventArgs e)
        {
            active_gate = ((Gate)Gates[1]);
        }

        private void toolStripContainer1_LeftToolStripPanel_Click(object sender, EventArgs e)
        {

        }

        #endregion
        #endregion

        private void koniecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// A value type whose port lists are references, so every copy shares the same port lists
        /// while name changes stay in the copy.
        /// </summary>
        public struct Gate
        {
            public String name;
            public String text;
            public ArrayList PortsIN;
            public ArrayList PortsOUT;

            /// <summary>
            /// Needs PortsIN to be set already; each call adds the next input port number.
            /// </summary>
            public void AddPortIN(int x,int y,string name)
            {
                ConPort tempPort = new ConPort();
                tempPort.x = x;
                tempPort.y = y;
                tempPort.name = name;
                PortsIN.Add(tempPort);
            }

            public void AddPortOUT(int x, int y, string name)
            {
                ConPort tempPort = new ConPort();
                tempPort.x = x;
                tempPort.y = y;
                tempPort.name = name;
                PortsOUT.Add(tempPort);
            }
            
        }
        /// <summary>
        /// Port offset inside the node box, in pixels from its top-left corner.
        /// </summary>
        struct ConPort
        {
            public int x;
            public int y;
            public string name;
        }
        private void menu2OR_Click(object sender, EventArgs e)
        {
            active_gate = ((Gate)Gates[2]);
        }

        private void menu3OR_Click(object sender, EventArgs e)
        {
            active_gate = ((Gate)Gates[3]);
        }

        private void xORToolStripMenuItem_Click(object sender, EventArgs e)
        {
            active_gate = ((Gate)Gates[4]);
        }

        private void iNVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            active_gate = ((Gate)Gates[5]);
        }

        private void vstupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            active_gate = ((Gate)Gates[6]);
        }

        private void výstupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            active_gate = ((Gate)Gates[7]);
        }

        private void toolConnectAll_Click(object sender, EventArgs e)
        {
            ConnectAll();
        }

        /// <summary>
        /// Shared by the toolbar New buttons; it empties the whole schematic.
        /// </summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            Cleanup();
        }

        public void Cleanup()
        {   
            // Clear takes the boxes off the canvas without disposing them, so the loop below
            // disposes each node's box. Counters and the grid bitmap stay as they are.
            pictureBox1.Controls.Clear();
            foreach (Node n in Nodes)
                n.NodeObj.Dispose();
            Nodes.Clear();
            Connections.Clear();
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Wires the output port of the node named source to the input port of the node named
        /// target; a name that no node has throws to the calling plugin.
        /// </summary>
        public void ConnectNodes(string source, string target, string name)
        {
            // First throws InvalidOperationException when no node has that label; the wire is
            // named by the caller and ConCount is not advanced.
            Connection c = new Connection();
            c.StartNode = Nodes.Cast<Node>().First(n => n.Text == source);
            // Start at the first output, numbered right after the inputs: an AND2 with 2 inputs
            // starts at port 3, and EndPort 1 is the target's first input.
            c.StartPort = c.StartNode.ConIN.Count + 1;
            c.EndNode = Nodes.Cast<Node>().First(n => n.Text == target);
            c.EndPort = 1;
            c.Name = name;
            Connections.Add(c);
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Writes the nodes to obvod_tmp.z5 and the wires to arc_tmp.z5 in the working directory,
        /// objects back to back, for the plugins to read.
        /// </summary>
        public void UlozUzly()
        {
            // File.Create truncates, so each call replaces both files. Only label, type and
            // position are stored per node, and wires keep node labels but not their port numbers.
            BinaryFormatter serializer = new BinaryFormatter();
            using (Stream fsNET = File.Create("obvod_tmp.z5"))
            {
                foreach (Node n in Nodes)
                {
                    SavedNode snode = new SavedNode();
                    snode.Name = n.Text;
                    snode.Type = n.NodeObj.Name;
                    snode.X = n.NodeObj.Left;
                    snode.Y = n.NodeObj.Top;
                    serializer.Serialize(fsNET, snode);
                }
            }
            using (Stream fsARC = File.Create("arc_tmp.z5"))
            {
                foreach (Connection c in Connections)
                {
                    SavedCon scon = new SavedCon();
                    scon.Name = c.Name;
                    scon.StartNode = c.StartNode.Text;
                    scon.EndNode = c.EndNode.Text;
                    serializer.Serialize(fsARC, scon);
                }
            }
        }

        /// <summary>
        /// Returns ModelName, which starts as "obvod".
        /// </summary>
        public string GetModelName()
        {
            return ModelName;
        }

        /// <summary>
        /// Stores the two counts in StateInputs and StateOutputs.
        /// </summary>
        public void SetStateInputs(int inputs, int outputs)
        {
            StateInputs = inputs;
            StateOutputs = outputs;
        }

        /// <summary>
        /// One function "OUT=EXPR" per OUT node in Nodes order, or "chyba" where its chain is
        /// unwired, loops or reaches a node that is no gate; the list becomes the function content.
        /// </summary>
        public ArrayList GetFunctions()
        {
            // Example: IN1 and IN2 wired into AND23, which feeds OUT4, give "OUT4=(IN1*IN2)". The
            // list also replaces FunctionsContent.
            ArrayList functions = new ArrayList();
            foreach (Node n in Nodes)
            {
                if (n.NodeObj.Name == "OUT")
                {
                    // An OUT node's only port is input 1, so its driver is the node on the other
                    // end of that wire.
                    string expr = ExpressionOf(DriverOf(n, 1), new ArrayList());
                    functions.Add(expr == null ? "chyba" : n.Text + "=" + expr);
                }
            }
            FunctionsContent = functions;
            return functions;
        }

        /// <summary>
        /// The node whose output port is at the other end of a wire on the given input port, or
        /// null.
        /// </summary>
        Node DriverOf(Node n, int port)
        {
            // A wire may be drawn in either direction, so both ends are checked; the other end
            // must be an output port, that is, a port number above that node's input count. The
            // first match in list order wins.
            foreach (Connection c in Connections)
            {
                if (c.EndNode == n && c.EndPort == port && c.StartPort > c.StartNode.ConIN.Count)
                    return c.StartNode;
                if (c.StartNode == n && c.StartPort == port && c.EndPort > c.EndNode.ConIN.Count)
                    return c.EndNode;
            }
            return null;
        }

        /// <summary>
        /// The expression of a node's output; path holds the gates above it, to catch a loop.
        /// Returns null on any fault, a missing node (an unwired input) too.
        /// </summary>
        string ExpressionOf(Node n, ArrayList path)
        {
            // A null node, meaning an unwired input, fails the whole expression.
            if (n == null)
                return null;
            string op;
            switch (n.NodeObj.Name)
            {
                // IN nodes are leaves, so they return their label without loop tracking.
                case "IN":
                    return n.Text;
                case "AND2":
                case "AND3":
                    op = "*";
                    break;
                case "OR2":
                case "OR3":
                    op = "+";
                    break;
                case "XOR":
                    op = "^";
                    break;
                case "INV":
                    op = "!";
                    break;
                // OUT, NODE and plugin types are not gates, so reaching one fails the expression.
                default:
                    return null;
            }
            // path holds only the gates on the current branch, so meeting one again means a loop.
            if (path.Contains(n))
                return null;
            path.Add(n);
            string[] operands = new string[n.ConIN.Count];
            for (int port = 1; port <= n.ConIN.Count; port++)
            {
                operands[port - 1] = ExpressionOf(DriverOf(n, port), path);
                if (operands[port - 1] == null)
                    return null;
            }
            // Removed after success, so a gate reached by two separate branches is expanded twice
            // and is not taken for a loop.
            path.Remove(n);
            // INV adds no parentheses: "!IN1", or "!(IN1+IN2)" over an OR.
            if (op == "!")
                return "!" + operands[0];
            // Operands are joined in port order, for example "(IN1*IN2*IN3)" for an AND3.
            return "(" + String.Join(op, operands) + ")";
        }

        /// <summary>
        /// Returns the list that GetFunctions or SetFunctionsContent last stored.
        /// </summary>
        public ArrayList GetFunctionsContent()
        {
            return FunctionsContent;
        }

        public void SetFunctionsContent(ArrayList functions)
        {
            FunctionsContent = functions;
        }

        /// <summary>
        /// Plain accessor; the form itself does not set Changed in this code.
        /// </summary>
        public bool GetChanged()
        {
            return Changed;
        }

        public void SetChanged(bool changed)
        {
            Changed = changed;
        }

        /// <summary>
        /// Opens a new modeless About window on each click.
        /// </summary>
        private void oProgrameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox tempBox = new AboutBox();
            tempBox.Show();
        }

        /// <summary>
        /// Opens help.chm by relative name, the same file the toolbar help button opens.
        /// </summary>
        private void pomocníkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, "help.chm");
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cleanup();
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, "help.chm");
        }

        #region variables
        /// <summary>
        /// Set by the constructor to the most recently created main form.
        /// </summary>
        public static frmMain form;

        public MenuStrip main_menu ;
        
        /// <summary>
        /// True between a press and a release on the canvas or a node; movenode dragging needs it.
        /// </summary>
        public bool mouseDown = false;

        /// <summary>
        /// True while a wire has a start but no end; clicks, double-clicks and right clicks reset
        /// it.
        /// </summary>
        public bool StartCon = false;
        /// <summary>
        /// Running counts behind the conN and node names; neither is reset by Cleanup.
        /// </summary>
        int ConCount;
        int NodeCount;

        string ModelName = "obvod";
        int StateInputs, StateOutputs;
        /// <summary>
        /// Holds the function strings from GetFunctions or from SetFunctionsContent.
        /// </summary>
        ArrayList FunctionsContent = new ArrayList();
        bool Changed;

        public Graphics gpic1;
        public SolidBrush brushpic1;
        /// <summary>
        /// Hit-test pen for wire paths; its width is set to 20 before each test.
        /// </summary>
        public Pen penpic1;
        public System.Drawing.Drawing2D.GraphicsPath path;
        
        /// <summary>
        /// Holds a node PictureBox while dragging, a pending Connection while wiring, or a Node
        /// during delete, so each use checks or casts the type.
        /// </summary>
        public object active_object; // object with which is user working 
        /// <summary>
        /// A copy of one Gates template; setting its name does not change the stored template.
        /// </summary>
        public Gate active_gate;

        /// <summary>
        /// Tracks whether the grid dots are currently drawn on DrawArea.
        /// </summary>
        bool GridOn;
        
        /// <summary>
        /// Overlay bitmap the size of the primary screen's working area, drawn at 0,0 over the
        /// canvas by each Paint.
        /// </summary>
        Bitmap DrawArea;
        #endregion
        
    }
}
