/*
 * Represents a node drawn as a PictureBox, to which small coloured PictureBoxes are added as input
 * and output ports. Each port's mouse events go to the main form: a click either starts or
 * finishes a connection there, and press and release set and clear the form's mouseDown flag. The
 * node keeps only its port names; the connections themselves are handled by the form.
 */
using System;
using System.Collections;

using System.Windows.Forms;
using System.Drawing;

namespace Melberia
{
    public class Node
    {
        PictureBox _NodeObj;
        /// <summary>
        /// Shared by input and output ports, so port numbers run across both kinds: after AddIn
        /// then AddOut the ports are tagged 1 and 2, while each name sits at index 0 of its own
        /// list.
        /// </summary>
        int portCount;
        /// <summary>
        /// Read once when the node is created, so frmMain.form must be set before any Node exists.
        /// </summary>
        private frmMain frm = frmMain.form;

        public ArrayList ConIN = new ArrayList();
        public ArrayList ConOut = new ArrayList();

        private string _Text = "";
        int _ID = -1;

        public Node()
        {

        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        public int PortCount
        {
            get { return portCount; }
        }

        public PictureBox NodeObj
        {
            get { return _NodeObj; }
            set { _NodeObj = value; }
        }

        /// <summary>
        /// Shallow copy: the clone shares the same PictureBox and the same port name lists.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// NodeObj must be assigned first, since the port is added as one of its child controls.
        /// </summary>
        public void AddIn(int x, int y, string Name)
        {
            portCount++;
            PictureBox p1 = new PictureBox();
            p1.BackColor = System.Drawing.Color.BlueViolet;
            p1.Height = 5;
            p1.Width = 5;
            p1.Top = y;
            p1.Left = x;
            p1.Tag = portCount;
            p1.Name = "port" + portCount;
            p1.Click += new EventHandler(port_Click);
            p1.MouseDown += new MouseEventHandler(port_MouseDown);
            p1.MouseUp += new MouseEventHandler(port_MouseUp);


            _NodeObj.Controls.Add(p1);
            _NodeObj.Refresh();

            ConIN.Add(Name);
        }

        public void AddOut(int x, int y, string Name)
        {
            portCount++;
            PictureBox p1 = new PictureBox();
            p1.BackColor = System.Drawing.Color.Yellow;
            p1.Height = 5;
            p1.Width = 5;
            p1.Top = y;
            p1.Left = x;
            p1.Tag = portCount;
            p1.Name = "port" + portCount;
            p1.Click += new EventHandler(port_Click);
            p1.MouseDown += new MouseEventHandler(port_MouseDown);
            p1.MouseUp += new MouseEventHandler(port_MouseUp);
            _NodeObj.Controls.Add(p1);
            _NodeObj.Refresh();
            ConOut.Add(Name);
        }

        private void port_Click(Object sender, EventArgs e)
        {
            if (frm.StartCon == false)
            {
                frm.StartConnection(this, Convert.ToInt32(((PictureBox)sender).Tag));
            }
            else
            {
                frm.EndConnection(this, Convert.ToInt32(((PictureBox)sender).Tag));
            }

        }

        private void port_MouseDown(Object sender, MouseEventArgs e)
        {
            frm.mouseDown = true;
        }

        private void port_MouseUp(Object sender, MouseEventArgs e)
        {
            frm.Invalidate();
            frm.mouseDown = false;
        }
    }
}
