/*
 * Connects the VHDL export to a host application through the IPlugin interface. The host reference
 * must be set through Host before Initialize runs, because Initialize uses myHost. Initialize
 * hides the control, adds a menu item to the menu the host returns for "menuTools" and publishes
 * this instance in the static Main. Each click on that item opens a new ShowInfo window, which
 * reaches the host through Main.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PluginInterface;


namespace ToVHDLSaver
{
    public class ctlMain : UserControl, PluginInterface.IPlugin
    {
        ////Meno pluginu
        private string myName = "ToVHDLSaver";
        //Popis pluginu
        private string myDescription = "Uloží obvod do VHDL súboru podľa jeho logicke funkcie.";
        //Autor
        private string myAuthor = "Peter Horak";
        //Verzia pluginu
        private string myVersion = "1.0.0";
        //Typ pluginu
        private string myType = "Logic";

        //kontajner pre komponenty aplikacie
        private System.ComponentModel.Container components = null;

        //Referencia k hostovskej aplikacii
        public IPluginHost myHost;
        /// <summary>
        /// ShowInfo reads the host through this field; if several instances are initialized, it
        /// holds the last one.
        /// </summary>
        public static ctlMain Main;

        //Kontrolky
        private Button button1;

        private ToolStripMenuItem menuTools;
        private ToolStripMenuItem menu;


        #region Interface member functions

        public string Description
        {
            get { return myDescription; }
        }

        public string Type
        {
            get { return myType; }
        }

        public string Author
        {
            get { return myAuthor; }
        }

        /// <summary>
        /// Initialize dereferences myHost, so this setter must run before Initialize.
        /// </summary>
        public IPluginHost Host
        {
            get
            {
                return myHost;
            }
            set
            {
                myHost = value;
            }
        }

        public string PlugName
        {
            get
            {
                return myName;
            }
        }

        public UserControl MainInterface
        {
            get
            {
                return this;
            }
        }

        public string Version
        {
            get
            {
                return myVersion;
            }
        }
        #endregion

        #region "Konštruktor a deštruktor"

        /// <summary>
        /// Konštruktor
        /// </summary>
        public ctlMain()
        {
        }

        /// <summary>
        /// Designer layout for a single button wired to button1_Click.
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


        /// <summary>
        /// Deštruktor
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // menu exists only when Initialize found the host menu, hence the null check.
            if (disposing)
            {
                if (menu != null)
                    menu.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Inicializácia siemulačného plug-inu
        /// </summary>
        public void Initialize()
        {
            //Nastavíme Visible = False pre hlavný kontrol pluginu 
            //- v opačnom prípade nám v PlugIn module nebude fungovať funkcia Find
            this.Visible = false;

            //Získanie referencie na Hlavné Textbox okno v aplikácii Ovládanie TextBP okna
            TextBox myTextBoxMain = (TextBox)myHost.ReturnObject("txtMain");

            //Získanie referencie na menu Nástroje v aplikácii
            menuTools = (ToolStripMenuItem)myHost.ReturnObject("menuTools");

            //Pridanie položky do menu nástrojov
            if (menuTools != null)
            {
                // Inserting at index 0 puts the entry first in the dropdown; it shares
                // button1_Click with the button.
                menu = new ToolStripMenuItem("Ulož do VHDL");
                menu.Click += new EventHandler(this.button1_Click);
                menuTools.DropDownItems.Insert(0, menu);
            }

            // Main is set even when no menu entry could be added.
            Main = this;
   

        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Each click builds a separate window, and Show returns at once, so several windows
            // can be open together.
            ShowInfo a = new ShowInfo();
            a.Show();
        }
    }
}
