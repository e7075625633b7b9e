/*
 * A small fixed dialog whose four labels are public so that the caller can write text into them.
 * The Zatvor button, which Escape also presses, closes it.
 */
using System.Windows.Forms;

namespace Melberia
{
    /// <summary>
    /// Shows one plugin's name, author, description and version; menuPlug_Click fills the labels.
    /// </summary>
    public class frmPlug : Form
    {
        public Label lblName;
        public Label lblAuthor;
        public Label lblDesc;
        public Label lblVersion;
        private Button btnClose;

        public frmPlug()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(12, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(268, 20);
            // 
            // lblAuthor
            // 
            this.lblAuthor.Location = new System.Drawing.Point(12, 34);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(268, 18);
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(12, 56);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(268, 36);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 96);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(268, 18);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(205, 120);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "Zatvor";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPlug
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(292, 152);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblAuthor);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPlug";
            this.Text = "Plugin";
            this.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
