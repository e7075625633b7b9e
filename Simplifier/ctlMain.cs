#region--- Imports ---

using System;
using System.Windows.Forms;
using PluginInterface;

#endregion

namespace Simplifier
{
	/// <summary>
	/// Main plug-in control.
	/// </summary>
    public class ctlMain : System.Windows.Forms.UserControl, IPlugin
    {
        #region--- Constructor ---

        /// <summary>
        /// InitializeComponent is not called here, so button1 is never created and the plug-in's
        /// only entry point is the menu item added in Initialize.
        /// </summary>
        public ctlMain()
		{
		}
		
		#endregion
		#region--- Private fields ---
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// simple informational properties
		/// </summary>
        private string myName = "Simplifier";
        private string myDescription = "Pridáva podporu pre zjednodušovanie logických funkcií.";
        private string myAuthor = "Peter Vzorový";
		private string myVersion = "1.0.0";
        private string myType = "Logic";

		/// <summary>
		/// interface to main panel
		/// </summary>
		public IPluginHost myHost = null;

		#endregion
		#region--- Public properties ---

		/// <summary>
		/// Returns the description of the plug-in
		/// </summary>
		public string Description
		{
			get{ return myDescription; }
		}

		/// <summary>
		/// Returns the type of the plug-in
		/// </summary>
		public string Type
		{
			get{ return myType; }
		}
		/// <summary>
		/// Returns the Author of the plug-in
		/// </summary>
		public string Author
		{
			get{ return myAuthor; }
        }
        /// <summary>
        /// Plugin host
        /// </summary>
        public IPluginHost Host
        {
            get { return myHost; }
            set { myHost = value; }
        }
        /// <summary>
		/// Plug-in name
		/// </summary>
		public string PlugName
		{
			get{ return myName; }
        }
        private System.Windows.Forms.ToolStripMenuItem menuTools;
        /// <summary>
		/// User control, interface to the plug-in
		/// </summary>
				public UserControl MainInterface
		{
			get{ return this; }
		}

		/// <summary>
		/// Plug-in version
		/// </summary>
		public string Version
		{
			get{ return myVersion; }
		}

		#endregion
		#region--- Component Designer generated code ---
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Set in Initialize. ShowSmplFcn reaches the host only through this field, so Initialize
        /// must run before any simplifier window is opened.
        /// </summary>
        public static ctlMain Main=null;
		
		/// <summary> 
		/// Required method for Designer support - do not modify the contents of 
		/// this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(45, 65);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(52, 32);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ctlMain
            // 
            this.Controls.Add(this.button1);
            this.Name = "ctlMain";
            this.ResumeLayout(false);
        }

		#endregion
		#region--- Dispose ---

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // The menu item is created in Initialize rather than by the designer, so
                // components does not own it and it is disposed here.
                if (menu != null)
                    menu.Dispose();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion
        #region--- IPlugin members ---

        private System.Windows.Forms.ToolStripMenuItem menu;
        /// <summary>
		/// Initialize the plug-in within the main application. 
		/// Use this to configure menus and add custom controls.
		/// </summary>
		public void Initialize()
		{
			// The control only carries the menu command and is never shown itself.
			this.Visible = false;
			
			// get the main editor window
			TextBox main = (TextBox)myHost.ReturnObject("txtMain");
			
			// get the main tools menu
			menuTools = (ToolStripMenuItem)myHost.ReturnObject("menuTools");

            // If the host has no "menuTools" object, no menu item is added and the command cannot
            // be reached.
            if (menuTools != null)
            {
                menu = new ToolStripMenuItem("Zjednoduš");
                //inserting in first position of Tools menu
                menu.Click += new EventHandler(button1_Click);
                // Index 0 places the command first in the Tools menu.
                menuTools.DropDownItems.Insert(0, menu);
            }

            // Assigned even when no menu was found.
            Main = this;
		}

		#endregion

        /// <summary>
        /// Each click opens a new, independent window that runs the whole simplification from its
        /// Load handler.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ShowSmplFcn x = new ShowSmplFcn();
            x.Show();                
        }
    }
}
