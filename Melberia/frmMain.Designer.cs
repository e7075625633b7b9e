namespace Melberia
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem koniecToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuTools;
        private System.Windows.Forms.ToolStripMenuItem menuPlugin;
        private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oProgrameToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton newMenuButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton cutToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolShowGrid;
        private System.Windows.Forms.ToolStripButton toolConnect;
        private System.Windows.Forms.ToolStripButton toolAddNode;
        private System.Windows.Forms.ToolStripButton toolMoveNode;
        private System.Windows.Forms.ToolStripButton toolConDel;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolTest;
        private System.Windows.Forms.ToolStripButton toolConnectAll;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripStatusLabel lblCoord;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripStatusLabel toolAction;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.ToolStripDropDownButton toolSelectGate;
        private System.Windows.Forms.ToolStripMenuItem menuAND;
        private System.Windows.Forms.ToolStripMenuItem menu2AND;
        private System.Windows.Forms.ToolStripMenuItem menu3AND;
        private System.Windows.Forms.ToolStripMenuItem menuOR;
        private System.Windows.Forms.ToolStripMenuItem menu2OR;
        private System.Windows.Forms.ToolStripMenuItem menu3OR;
        private System.Windows.Forms.ToolStripMenuItem xORToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iNVToolStripMenuItem;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabSchema;
        private System.Windows.Forms.TabPage tabText;
        private System.Windows.Forms.TextBox txtMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ulozToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vstupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem výstupToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolNew;
        private System.Windows.Forms.ToolStripMenuItem pomocníkToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton openMenuButton;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ulozToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koniecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlugin = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocníkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblCoord = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolAction = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabSchema = new System.Windows.Forms.TabPage();
            this.tabText = new System.Windows.Forms.TabPage();
            this.txtMain = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolNew = new System.Windows.Forms.ToolStripButton();
            this.toolShowGrid = new System.Windows.Forms.ToolStripButton();
            this.toolAddNode = new System.Windows.Forms.ToolStripButton();
            this.toolMoveNode = new System.Windows.Forms.ToolStripButton();
            this.toolConnect = new System.Windows.Forms.ToolStripButton();
            this.toolConDel = new System.Windows.Forms.ToolStripButton();
            this.toolSelectGate = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuAND = new System.Windows.Forms.ToolStripMenuItem();
            this.menu2AND = new System.Windows.Forms.ToolStripMenuItem();
            this.menu3AND = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOR = new System.Windows.Forms.ToolStripMenuItem();
            this.menu2OR = new System.Windows.Forms.ToolStripMenuItem();
            this.menu3OR = new System.Windows.Forms.ToolStripMenuItem();
            this.xORToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iNVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vstupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.výstupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTest = new System.Windows.Forms.ToolStripButton();
            this.toolConnectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.newMenuButton = new System.Windows.Forms.ToolStripButton();
            this.openMenuButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStripContainer1.LeftToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabSchema.SuspendLayout();
            this.tabText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuTools,
            this.menuPlugin,
            this.pomocToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(689, 24);
            this.mainMenu.TabIndex = 1;
            this.mainMenu.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.newToolStripMenuItem,
            this.ulozToolStripMenuItem,
            this.koniecToolStripMenuItem});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(47, 20);
            this.menuFile.Text = "Súbor";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // ulozToolStripMenuItem
            // 
            this.ulozToolStripMenuItem.Name = "ulozToolStripMenuItem";
            this.ulozToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ulozToolStripMenuItem.Text = "Ulož";
            // 
            // koniecToolStripMenuItem
            // 
            this.koniecToolStripMenuItem.Name = "koniecToolStripMenuItem";
            this.koniecToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.koniecToolStripMenuItem.Text = "Koniec";
            this.koniecToolStripMenuItem.Click += new System.EventHandler(this.koniecToolStripMenuItem_Click);
            // 
            // menuTools
            // 
            this.menuTools.Name = "menuTools";
            this.menuTools.Size = new System.Drawing.Size(63, 20);
            this.menuTools.Text = "Nástroje";
            // 
            // menuPlugin
            // 
            this.menuPlugin.Name = "menuPlugin";
            this.menuPlugin.Size = new System.Drawing.Size(47, 20);
            this.menuPlugin.Text = "Plugin";
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pomocníkToolStripMenuItem,
            this.oProgrameToolStripMenuItem});
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.pomocToolStripMenuItem.Text = "Pomoc";
            // 
            // pomocníkToolStripMenuItem
            // 
            this.pomocníkToolStripMenuItem.Name = "pomocníkToolStripMenuItem";
            this.pomocníkToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.pomocníkToolStripMenuItem.Text = "Pomocník";
            this.pomocníkToolStripMenuItem.Click += new System.EventHandler(this.pomocníkToolStripMenuItem_Click);
            // 
            // oProgrameToolStripMenuItem
            // 
            this.oProgrameToolStripMenuItem.Name = "oProgrameToolStripMenuItem";
            this.oProgrameToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.oProgrameToolStripMenuItem.Text = "O programe...";
            this.oProgrameToolStripMenuItem.Click += new System.EventHandler(this.oProgrameToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCoord,
            this.toolAction});
            this.statusStrip.Location = new System.Drawing.Point(0, 424);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(689, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // lblCoord
            // 
            this.lblCoord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblCoord.Name = "lblCoord";
            this.lblCoord.RightToLeftAutoMirrorImage = true;
            this.lblCoord.Size = new System.Drawing.Size(109, 17);
            this.lblCoord.Text = "toolStripStatusLabel1";
            this.lblCoord.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toolAction
            // 
            this.toolAction.Name = "toolAction";
            this.toolAction.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuButton,
            this.openMenuButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator1,
            this.helpToolStripButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(689, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolNew,
            this.toolShowGrid,
            this.toolAddNode,
            this.toolMoveNode,
            this.toolConnect,
            this.toolConDel,
            this.toolSelectGate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(44, 261);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1, 375);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.toolStrip2);
            this.toolStripContainer1.LeftToolStripPanel.Click += new System.EventHandler(this.toolStripContainer1_LeftToolStripPanel_Click);
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 49);
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(80, 375);
            this.toolStripContainer1.TabIndex = 5;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanelVisible = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolTest,
            this.toolConnectAll,
            this.toolStripButton11,
            this.toolStripButton12,
            this.toolStripButton13,
            this.toolStripButton14,
            this.toolStripButton15});
            this.toolStrip2.Location = new System.Drawing.Point(44, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(35, 261);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tabMain
            // 
            this.tabMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabSchema);
            this.tabMain.Controls.Add(this.tabText);
            this.tabMain.Location = new System.Drawing.Point(82, 52);
            this.tabMain.Multiline = true;
            this.tabMain.Name = "tabMain";
            this.tabMain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(607, 369);
            this.tabMain.TabIndex = 7;
            // 
            // tabSchema
            // 
            this.tabSchema.Controls.Add(this.pictureBox1);
            this.tabSchema.Location = new System.Drawing.Point(4, 4);
            this.tabSchema.Name = "tabSchema";
            this.tabSchema.Padding = new System.Windows.Forms.Padding(3);
            this.tabSchema.Size = new System.Drawing.Size(599, 343);
            this.tabSchema.TabIndex = 0;
            this.tabSchema.Text = "Schéma";
            this.tabSchema.UseVisualStyleBackColor = true;
            // 
            // tabText
            // 
            this.tabText.Controls.Add(this.txtMain);
            this.tabText.Location = new System.Drawing.Point(4, 4);
            this.tabText.Name = "tabText";
            this.tabText.Padding = new System.Windows.Forms.Padding(3);
            this.tabText.Size = new System.Drawing.Size(599, 343);
            this.tabText.TabIndex = 1;
            this.tabText.Text = "Súbor";
            this.tabText.UseVisualStyleBackColor = true;
            // 
            // txtMain
            // 
            this.txtMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMain.Location = new System.Drawing.Point(3, 3);
            this.txtMain.Multiline = true;
            this.txtMain.Name = "txtMain";
            this.txtMain.ReadOnly = true;
            this.txtMain.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMain.Size = new System.Drawing.Size(588, 334);
            this.txtMain.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(-4, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(603, 340);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // toolNew
            // 
            this.toolNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolNew.Image = ((System.Drawing.Image)(resources.GetObject("toolNew.Image")));
            this.toolNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNew.Name = "toolNew";
            this.toolNew.Size = new System.Drawing.Size(42, 34);
            this.toolNew.Text = "Nový";
            this.toolNew.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // toolShowGrid
            // 
            this.toolShowGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolShowGrid.Image = ((System.Drawing.Image)(resources.GetObject("toolShowGrid.Image")));
            this.toolShowGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolShowGrid.Name = "toolShowGrid";
            this.toolShowGrid.Size = new System.Drawing.Size(42, 34);
            this.toolShowGrid.Text = "Mriežka";
            this.toolShowGrid.Click += new System.EventHandler(this.toolShowGrid_Click);
            // 
            // toolAddNode
            // 
            this.toolAddNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAddNode.Image = ((System.Drawing.Image)(resources.GetObject("toolAddNode.Image")));
            this.toolAddNode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAddNode.Name = "toolAddNode";
            this.toolAddNode.Size = new System.Drawing.Size(42, 34);
            this.toolAddNode.Text = "Pridaj";
            this.toolAddNode.Click += new System.EventHandler(this.toolAddNode_Click);
            // 
            // toolMoveNode
            // 
            this.toolMoveNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMoveNode.Image = ((System.Drawing.Image)(resources.GetObject("toolMoveNode.Image")));
            this.toolMoveNode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMoveNode.Name = "toolMoveNode";
            this.toolMoveNode.Size = new System.Drawing.Size(42, 34);
            this.toolMoveNode.Text = "Posuň";
            this.toolMoveNode.Click += new System.EventHandler(this.toolMoveNode_Click);
            // 
            // toolConnect
            // 
            this.toolConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolConnect.Image = ((System.Drawing.Image)(resources.GetObject("toolConnect.Image")));
            this.toolConnect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolConnect.Name = "toolConnect";
            this.toolConnect.Size = new System.Drawing.Size(42, 34);
            this.toolConnect.Text = "Spoj";
            this.toolConnect.Click += new System.EventHandler(this.toolConnect_Click);
            // 
            // toolConDel
            // 
            this.toolConDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolConDel.Image = ((System.Drawing.Image)(resources.GetObject("toolConDel.Image")));
            this.toolConDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolConDel.Name = "toolConDel";
            this.toolConDel.Size = new System.Drawing.Size(42, 34);
            this.toolConDel.Text = "Vymaž";
            this.toolConDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolConDel_MouseDown);
            // 
            // toolSelectGate
            // 
            this.toolSelectGate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelectGate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAND,
            this.menuOR,
            this.xORToolStripMenuItem,
            this.iNVToolStripMenuItem,
            this.vstupToolStripMenuItem,
            this.výstupToolStripMenuItem});
            this.toolSelectGate.Image = ((System.Drawing.Image)(resources.GetObject("toolSelectGate.Image")));
            this.toolSelectGate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSelectGate.Name = "toolSelectGate";
            this.toolSelectGate.Size = new System.Drawing.Size(42, 34);
            this.toolSelectGate.Text = "Typ objektu";
            // 
            // menuAND
            // 
            this.menuAND.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu2AND,
            this.menu3AND});
            this.menuAND.Name = "menuAND";
            this.menuAND.Size = new System.Drawing.Size(118, 22);
            this.menuAND.Text = "AND";
            // 
            // menu2AND
            // 
            this.menu2AND.Name = "menu2AND";
            this.menu2AND.Size = new System.Drawing.Size(146, 22);
            this.menu2AND.Text = "2 - vstupový";
            this.menu2AND.Click += new System.EventHandler(this.menu2AND_Click);
            // 
            // menu3AND
            // 
            this.menu3AND.Name = "menu3AND";
            this.menu3AND.Size = new System.Drawing.Size(146, 22);
            this.menu3AND.Text = "3 - vstupový";
            this.menu3AND.Click += new System.EventHandler(this.menu3AND_Click);
            // 
            // menuOR
            // 
            this.menuOR.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu2OR,
            this.menu3OR});
            this.menuOR.Name = "menuOR";
            this.menuOR.Size = new System.Drawing.Size(118, 22);
            this.menuOR.Text = "OR";
            // 
            // menu2OR
            // 
            this.menu2OR.Name = "menu2OR";
            this.menu2OR.Size = new System.Drawing.Size(146, 22);
            this.menu2OR.Text = "2 - vstupový";
            this.menu2OR.Click += new System.EventHandler(this.menu2OR_Click);
            // 
            // menu3OR
            // 
            this.menu3OR.Name = "menu3OR";
            this.menu3OR.Size = new System.Drawing.Size(146, 22);
            this.menu3OR.Text = "3 - vstupový";
            this.menu3OR.Click += new System.EventHandler(this.menu3OR_Click);
            // 
            // xORToolStripMenuItem
            // 
            this.xORToolStripMenuItem.Name = "xORToolStripMenuItem";
            this.xORToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.xORToolStripMenuItem.Text = "XOR";
            this.xORToolStripMenuItem.Click += new System.EventHandler(this.xORToolStripMenuItem_Click);
            // 
            // iNVToolStripMenuItem
            // 
            this.iNVToolStripMenuItem.Name = "iNVToolStripMenuItem";
            this.iNVToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.iNVToolStripMenuItem.Text = "INV";
            this.iNVToolStripMenuItem.Click += new System.EventHandler(this.iNVToolStripMenuItem_Click);
            // 
            // vstupToolStripMenuItem
            // 
            this.vstupToolStripMenuItem.Name = "vstupToolStripMenuItem";
            this.vstupToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.vstupToolStripMenuItem.Text = "Vstup";
            this.vstupToolStripMenuItem.Click += new System.EventHandler(this.vstupToolStripMenuItem_Click);
            // 
            // výstupToolStripMenuItem
            // 
            this.výstupToolStripMenuItem.Name = "výstupToolStripMenuItem";
            this.výstupToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.výstupToolStripMenuItem.Text = "Výstup";
            this.výstupToolStripMenuItem.Click += new System.EventHandler(this.výstupToolStripMenuItem_Click);
            // 
            // toolTest
            // 
            this.toolTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolTest.Image = global::Melberia.Properties.Resources.na;
            this.toolTest.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolTest.Name = "toolTest";
            this.toolTest.Size = new System.Drawing.Size(33, 34);
            this.toolTest.Text = "&New";
            this.toolTest.Click += new System.EventHandler(this.toolTest_Click);
            // 
            // toolConnectAll
            // 
            this.toolConnectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolConnectAll.Image = global::Melberia.Properties.Resources.na;
            this.toolConnectAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolConnectAll.Name = "toolConnectAll";
            this.toolConnectAll.Size = new System.Drawing.Size(33, 34);
            this.toolConnectAll.Text = "N/A";
            this.toolConnectAll.Click += new System.EventHandler(this.toolConnectAll_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Enabled = false;
            this.toolStripButton11.Image = global::Melberia.Properties.Resources.na;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(33, 34);
            this.toolStripButton11.Text = "N/A";
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Enabled = false;
            this.toolStripButton12.Image = global::Melberia.Properties.Resources.na;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(33, 34);
            this.toolStripButton12.Text = "N/A";
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Enabled = false;
            this.toolStripButton13.Image = global::Melberia.Properties.Resources.na;
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(33, 34);
            this.toolStripButton13.Text = "N/A";
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton14.Enabled = false;
            this.toolStripButton14.Image = global::Melberia.Properties.Resources.na;
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(33, 34);
            this.toolStripButton14.Text = "N/A";
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton15.Enabled = false;
            this.toolStripButton15.Image = global::Melberia.Properties.Resources.na;
            this.toolStripButton15.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Size = new System.Drawing.Size(33, 34);
            this.toolStripButton15.Text = "N/A";
            // 
            // newMenuButton
            // 
            this.newMenuButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newMenuButton.Image = ((System.Drawing.Image)(resources.GetObject("newMenuButton.Image")));
            this.newMenuButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newMenuButton.Name = "newMenuButton";
            this.newMenuButton.Size = new System.Drawing.Size(23, 22);
            this.newMenuButton.Text = "&New";
            this.newMenuButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openMenuButton
            // 
            this.openMenuButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openMenuButton.Image = ((System.Drawing.Image)(resources.GetObject("openMenuButton.Image")));
            this.openMenuButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openMenuButton.Name = "openMenuButton";
            this.openMenuButton.Size = new System.Drawing.Size(23, 22);
            this.openMenuButton.Text = "Otvor";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "Ulož";
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "Tlač";
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripButton.Image")));
            this.cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.cutToolStripButton.Text = "Vystrihnúť";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.copyToolStripButton.Text = "Kopírovať";
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripButton.Image")));
            this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pasteToolStripButton.Text = "Vložiť";
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "Pomoc";
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "D:\\Documents and Settings\\Sample User\\My Documents\\Downloads\\MSGSH_P.OLH.htm";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newToolStripMenuItem.Text = "Nový";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 446);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenu);
            this.Name = "frmMain";
            this.Text = "Digi Creator";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer1.LeftToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.LeftToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabSchema.ResumeLayout(false);
            this.tabText.ResumeLayout(false);
            this.tabText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
