/*
 * Simplifies the host's logic functions with an external tool. On load, the form takes the
 * functions from the host through `ctlMain.Main`, so the plug-in must be initialized first. It
 * writes the functions to `eqn.txt` in a spaced, semicolon-terminated form and drives
 * `sis_bds.exe` through its standard input. It then shows the original and simplified text and
 * hands the simplified lines back to the host. Both files are opened by relative path, so they
 * live in the current working directory.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;


namespace Simplifier
{
	/// <summary>
	/// Shows the functions before and after simplification.
	/// </summary>
	public class ShowSmplFcn : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.RichTextBox textBoxSmpFcn;

        public String circName = "obvod";
        /// <summary>
        /// Set during Load to the number of functions that were written to `eqn.txt`.
        /// </summary>
        public int pocetFunkcii;

		public ShowSmplFcn()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
            {
                components.Dispose();
            }
            
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxSmpFcn = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(346, 236);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Zatvor";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// textBoxSmpFcn
			// 
			this.textBoxSmpFcn.BackColor = System.Drawing.Color.Khaki;
			this.textBoxSmpFcn.Location = new System.Drawing.Point(10, 9);
			this.textBoxSmpFcn.Name = "textBoxSmpFcn";
			this.textBoxSmpFcn.ReadOnly = true;
			this.textBoxSmpFcn.Size = new System.Drawing.Size(411, 221);
			this.textBoxSmpFcn.TabIndex = 6;
			this.textBoxSmpFcn.Text = "";
			// 
			// ShowSmplFcn
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(433, 262);
			this.Controls.Add(this.textBoxSmpFcn);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ShowSmplFcn";
			this.Text = "Simplifier - Zjednodušenie logickej funkcie";
			this.Load += new System.EventHandler(this.ShowSmplFcn_Load);
			this.ResumeLayout(false);

		}

        //uprava funkcie v poli este pred spevrnutim, pridanie medzier, pridanie mala
        string upravFunkciu(string fcn)
        {
            // Products lose their `*` and become space-separated terms, while the other operators
            // get spaces around them; for example `a*b+c` becomes `a b+c` and then `a b + c`.
            fcn = fcn.Replace("*", " ");
            fcn = fcn.Replace("+", " + ");
            fcn = fcn.Replace("^", " ^ ");
            fcn = fcn.Replace("=", " = ");
            return fcn;
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        private void ShowSmplFcn_Load(object sender, System.EventArgs e)
        {
            //check if circuit not empty
            ArrayList funkcie = ctlMain.Main.myHost.GetFunctions();
            bool err = false;
            // Each element is cast to string, and any entry equal to `chyba`, ignoring case,
            // blocks the run.
            foreach (string x in funkcie)
            {
                if (x.ToLower().Equals("chyba"))
                {
                    err = true;
                }
            }
            // Closing inside Load and returning here means no file is written and no process is
            // started.
            if (funkcie.Count == 0 || err==true)
            {
                MessageBox.Show("Žiadny obvod na zjednodušenie!");
                Close();
                return;
            }

            string vystup_fcn="";

            //save data to temp file eqn.txt
            StreamWriter eqn_file = new StreamWriter("eqn.txt");
            

            textBoxSmpFcn.SelectionFont = new Font("Arial", 10, FontStyle.Bold);
            textBoxSmpFcn.AppendText("\r\n<*=======Funkcie na zjednodušenie:=======*>\r\n");
            for (int i = 0; i < funkcie.Count; ++i)
            {
                textBoxSmpFcn.AppendText(Environment.NewLine + "Konečná výstupná funkcia " + i + ": \r\n" + funkcie[i] + "\n\r");
                // Each function ends with ` ;` and a line break, so `eqn.txt` holds one equation
                // per line.
                vystup_fcn = vystup_fcn + upravFunkciu(funkcie[i].ToString())+" ;\r\n";
            }
            pocetFunkcii = funkcie.Count;
            eqn_file.WriteLine(vystup_fcn);
            eqn_file.Close();

            Process proc;
            System.IO.StreamReader stdErr;
            //SIS processing

            proc = new Process();
            proc.StartInfo.FileName = "sis_bds.exe";
            proc.StartInfo.RedirectStandardInput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.UseShellExecute = false;

            proc.Start();
            // The commands are queued on the tool's standard input in order: read the input, then
            // simplify and write, then quit. Only standard error is redirected.
            proc.StandardInput.WriteLine("read_eqn eqn.txt");
            

            stdErr = proc.StandardError;

            proc.StandardInput.WriteLine("simplify; write_eqn eqn_simplified.txt");

            proc.StandardInput.WriteLine("quit");

            // Waits at most two seconds. After that, `ReadToEnd` still blocks until the tool
            // closes its error stream.
            proc.WaitForExit(2000);

            string errors_vychod;
            errors_vychod = stdErr.ReadToEnd();
            proc.Close();

            //check if exec of SIS run OK
            if (errors_vychod.Length != 0 && errors_vychod.IndexOf("ignore")==-1)
            { 
                MessageBox.Show("Nepodarilo sa zjednodušiť funkciu");
                Close();
                return;
            }
            else
            {
                MessageBox.Show("Zjednodušenie prebehlo úspešne");
                textBoxSmpFcn.SelectionFont = new Font("Arial", 10, FontStyle.Bold);
                textBoxSmpFcn.AppendText("\r\n<*=====Funkcia pred a po zjednodušení:=====*>\r\n");
            }
            

            //simplified data to write
            StreamReader fnew = new StreamReader("eqn.txt");

            string str;
            str = "\r\n Pôvodná výstupná funkcia (po úprave kvôli SIS): \r\n";
            str += fnew.ReadToEnd();
            fnew.ReadLine();

            str += "\r\nZjednodušená výstupná funkcia: \r\n";
            string str2 = "";
            fnew.Close();
            fnew = new StreamReader("eqn_simplified.txt");
            // The first two lines of the simplified file are skipped, so they are neither shown
            // nor sent to the host.
            fnew.ReadLine();
            fnew.ReadLine();
            str2 += fnew.ReadToEnd();
            str += str2;

            textBoxSmpFcn.AppendText(str);

            str2 = str2.Replace(";", "");
            // Semicolons are removed, trailing line breaks are trimmed, and the text is split on
            // CRLF by way of a `$` substitute. For example, `f = a b ;\r\ng = c ;\r\n` yields `f =
            // a b ` and `g = c `. A `$` already present in the output would also split.
            string[] parts = str2.TrimEnd('\r', '\n').Replace("\r\n", "$").Split('$');
            
            ArrayList funkcie_list = new ArrayList();

            foreach (string x in parts)
            {
                funkcie_list.Add(x);
            }
            //add finally all functions to list, that are about to load into circuit description window
            ctlMain.Main.myHost.SetFunctionsContent(funkcie_list);
            // Flags the host content as modified after it has been replaced with the simplified
            // functions.
            ctlMain.Main.myHost.SetChanged(true);

            fnew.Close();
            
        }
	}
}
