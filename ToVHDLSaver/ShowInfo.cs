/*
 * Builds a VHDL description from the logic functions the host application holds, shows it in a
 * read-only window and writes it to a file named after the model. When the form loads,
 * ShowInfo_Load reads the function strings through ctlMain.Main.myHost and splits each one at '='
 * into an output name and its operand names. It sorts and deduplicates the operands into inputs,
 * and moves names that are both operand and output into an inout group. From these lists it
 * assembles one string holding an entity, its architecture with one signal assignment per
 * function, and a testbench that toggles the inputs. ctlMain.Initialize must already have set
 * ctlMain.Main, because every host call here goes through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace ToVHDLSaver
{
    public class ShowInfo : Form
    {
        private System.ComponentModel.IContainer components = null;
        private RichTextBox richTextBoxInfo;
        private Button buttonClose;

        public ShowInfo()
        {
            InitializeComponent();

        }
        
        //dana zneguje
        private string zamenZnakyNeg(string str){

            // Rewrites each postfix negation "X'" to a prefix "!X", leftmost apostrophe first,
            // until none remain. The "!" goes just after the nearest '(', '*', '+' or '=' before
            // the apostrophe, or at index 0 when none is found. Example: "Y=A*B'" becomes "Y=A*!B".
            int zarazka = -1;
            while (str.Contains("'")){
                int negacia = str.IndexOf("'");
                char[] pomPole = str.ToCharArray();
                // The scan stops above index 0, so a separator at index 0 is never found; zarazka
                // then stays -1 and the "!" lands at index 0.
                for (int s = (negacia); s > 0; s--)
                {
                    if (pomPole[s] == '(' || pomPole[s] == '*' || pomPole[s] == '+' || pomPole[s] == '=')
                    {
                        zarazka = s;
                        break;
                    }
                }
                // The while condition guarantees an apostrophe, so IndexOf is never -1 here;
                // resetting zarazka keeps the previous stop from leaking into the next
                // apostrophe's search.
                if (negacia != -1)
                {
                    str = str.Remove(negacia, 1);
                    // Removing the apostrophe first leaves zarazka valid, because the stop always
                    // lies left of the removed index.
                    str = str.Insert(zarazka + 1, "!");
                    zarazka = -1;
                }
            }
            return str;
        }
        

        /// <summary>
        /// Runs the whole conversion when the form is shown: it fetches and checks the functions,
        /// derives the port lists, then builds, displays and saves the VHDL text.
        /// </summary>
        private void ShowInfo_Load(object sender, EventArgs e)
        {
            // nove snapshots the content before GetFunctions() refreshes it, and aktual holds the
            // content after the refresh.
            ArrayList nove = new ArrayList(ctlMain.Main.myHost.GetFunctionsContent());
            ctlMain.Main.myHost.GetFunctions();
            ArrayList aktual = new ArrayList(ctlMain.Main.myHost.GetFunctionsContent());

            //----KONTROLA CI SA ZMENILA CELA FUNKCIA!----
            if (!aktual.Equals(nove) && nove.Count != 0 && ctlMain.Main.myHost.GetChanged())
            {
                // When the host flags a change and the earlier snapshot is non-empty, the earlier
                // snapshot replaces the refreshed list and is what gets converted.
                aktual.Clear();
                aktual.AddRange(nove);
            }
            //-----------------------------------
            ctlMain.Main.myHost.SetChanged(false);

            //funkcia zatvori form v pripade, ze nebola najdena ziadna spravna funkcia na prevedenie
            bool chyba = false;
            // Any entry equal to "chyba", ignoring case, marks the whole list as unusable.
            foreach (String k in aktual)
            {
                if (k.ToLower().Equals("chyba"))
                { 
                    chyba = true;
                }     
            }
            // The emptiness test queries the host again instead of using aktual; either condition
            // shows the message, closes the form and returns before anything is written to disk.
            if (ctlMain.Main.myHost.GetFunctionsContent().Count == 0 || chyba)
            {
                MessageBox.Show("Žiadna výstupná funkcia na uloženie do VHDL!");
                this.Close();
                return;
            }
            
            String[] rozdelenie1, rozdelenie2;
            string funkcia = "";

            //premenne potrebne pre nastavenie na funkcie
            ArrayList vstupy = new ArrayList();
            ArrayList piny = new ArrayList();
            ArrayList vystupy = new ArrayList();
            ArrayList vstupyVystupy = new ArrayList();

            // Spaces become underscores because the name serves as a VHDL identifier in the
            // entity, architecture and component declarations and as the file name.
            string hodnotaModel = ctlMain.Main.myHost.GetModelName().Replace(" ", "_");

            //rozdeluje do VHDL vstupu, vystupy  a logicke operacny..
            foreach (String i in aktual)
            {
                // Example: "Y=(A*B')+C" becomes "Y=(A,B),C", giving output "Y" and operands "(A",
                // "B)" and "C"; the parentheses are stripped afterwards.
                funkcia = i;
                funkcia = funkcia.Replace(" ", "");
                funkcia = funkcia.Replace("'", "");
                funkcia = funkcia.Replace("!", "");
                funkcia = funkcia.Replace("*", ",");
                funkcia = funkcia.Replace("+", ",");
                funkcia = funkcia.Replace("^", ",");

                // Each function must contain '='; without it rozdelenie1 has a single element and
                // reading index 1 throws.
                rozdelenie1 = funkcia.Split('=');
                vystupy.Add(rozdelenie1[0]);
                for (int m = 0; m < vystupy.Count; m++)
                {
                    vystupy[m] = vystupy[m].ToString().Replace("(", "");
                    vystupy[m] = vystupy[m].ToString().Replace(")", "");
                }
                
                // The constants 0 and 1 also end up in piny; they are filtered out only when
                // ports, signals and stimuli are written.
                rozdelenie2 = rozdelenie1[1].Split(',');
                for (int j = 0; j < rozdelenie2.Length; j++)
                {
                    piny.Add(rozdelenie2[j]);
                }
            }

            for (int j = 0; j < piny.Count; j++)
            {
                piny[j] = piny[j].ToString().Replace("(", "");
                piny[j] = piny[j].ToString().Replace(")", "");
            }

            // Sorting before deduplication leaves vstupy holding the sorted, distinct operand
            // names.
            piny.Sort();

            for (int j = 0; j < piny.Count; j++)
            {
                if (!vstupy.Contains(piny[j]))
                {
                    vstupy.Add(piny[j]);

                }
            }
 
            // A name that is both an operand and an output becomes an inout port and leaves both
            // lists. For "X=A*B" and "Y=X+C", the sorted inputs A, B, C, X lose X to
            // vstupyVystupy, leaving inputs A, B, C and output Y. p is decremented because
            // RemoveAt shifts the next element into index p.
            for (int p = 0; p < vstupy.Count;p++ )
            {
                if (vystupy.Contains(vstupy[p]))
                {
                    string vystup = vstupy[p].ToString();
                    // ArrayList.Remove drops only the first match, so an output name listed twice
                    // keeps one entry in vystupy.
                    vystupy.Remove(vystup);
                    vstupyVystupy.Add(vystup);
                    vstupy.RemoveAt(p);
                    p--;
                }
            }
            
            richTextBoxInfo.SelectionFont = new Font("Arial", 10, FontStyle.Bold);

            //vypis funkcie obvodu
            richTextBoxInfo.AppendText("\r\n<*=====Zápis funkcie do VHDL:=====*>\r\n");
            richTextBoxInfo.AppendText("\r\n:>Funkcie na prevod do VHDL: \r\n\r\n");
            foreach (String k in aktual)
                richTextBoxInfo.AppendText(k + System.Environment.NewLine);

            //vypis vstupov obvodu
            richTextBoxInfo.AppendText("\r\n:>Vstupy: \r\n\r\n");
            foreach (String i in vstupy)
                richTextBoxInfo.AppendText(i + System.Environment.NewLine);

            //vypis vstupov-vystupov obvodu
            if (vstupyVystupy.Count > 0)
            {
                richTextBoxInfo.AppendText("\r\n:>Vstupo-výstupy: \r\n\r\n");
                foreach (String j in vstupyVystupy)
                    richTextBoxInfo.AppendText(j + System.Environment.NewLine);
            }

            //vypis vystupov obvodu
            richTextBoxInfo.AppendText("\r\n:>Výstupy: \r\n\r\n");
            foreach (String o in vystupy)
                richTextBoxInfo.AppendText(o + System.Environment.NewLine);

            
            //--------------------------------------------------------
            //-------------------- VHDL FILE--------------------------
            //--------------------------------------------------------
            string hodnota = "entity " + hodnotaModel + " is\r\nport(";
            // Inputs are declared "in", inouts "inout" and outputs "out", all of type bit; the
            // constants 0 and 1 are literals, not ports, and are skipped.
            for (int i = 0; i < vstupy.Count; i++)
            {
                if(vstupy[i].ToString() != "0" && vstupy[i].ToString() != "1")
                {
                    hodnota += vstupy[i].ToString();
                    if (i < vstupy.Count - 1)
                        hodnota += ",";
                }
            }
            hodnota += ": in bit; ";

            if (vstupyVystupy.Count > 0){
                for (int i = 0; i < vstupyVystupy.Count; i++)
                {
                    hodnota += vstupyVystupy[i].ToString();
                    if (i < vstupyVystupy.Count - 1)
                        hodnota += ",";
                }
                hodnota += ": inout bit; ";
            }
                    
            for (int i = 0; i < vystupy.Count; i++)
            {
                hodnota += vystupy[i].ToString();
                if (i < vystupy.Count - 1)
                    hodnota += ",";
            }
            // Closes the entity and opens an architecture named after the model with the suffix
            // "_behavior".
            hodnota += ": out bit);\r\nend;\r\n\r\narchitecture " + hodnotaModel + "_behavior of " + hodnotaModel + " is\r\nbegin\r\n";

            //cast kodu pre MAIN modul
            funkcia = "";
            for (int j = 0; j < aktual.Count; j++)
            {
                // Example: "Y=A*B'+C" becomes "Y=A*!B+C" and then "Y <= (A and  not B) or (C);".
                // Replacing "+" with ") or (" closes the product before it and opens the next one.
                // The "(" from "=" and the ")" appended below bracket the whole sum.
                funkcia = aktual[j].ToString();
                // Negations must become prefix "!" before the operator replacements, so that " not
                // " ends up in front of its operand.
                funkcia = zamenZnakyNeg(funkcia);
                // The constants 0 and 1 become the bit literals '0' and '1'.
                funkcia = System.Text.RegularExpressions.Regex.Replace(funkcia, @"\b([01])\b", "'$1'");
                funkcia = funkcia.Replace("=", " <= (");
                funkcia = funkcia.Replace("*", " and ");
                funkcia = funkcia.Replace("+", ") or (");
                funkcia = funkcia.Replace("!", " not ");
                funkcia = funkcia.Replace("^", " xor ");
                hodnota += "\r\n" + funkcia + ");";

                funkcia = "";

            }

            //cast kodu pre testbench file
            hodnota += "\r\n\r\nend " + hodnotaModel + "_behavior;\r\n\r\nentity testbench is\r\n end;\r\n";

            // The testbench repeats the port list as a component declaration. It also gathers the
            // input, inout and output names in komponent1, komponent2 and komponent3 for the
            // signal declarations and the process sensitivity list.
            hodnota += "\r\narchitecture testbench_behavior of testbench is\r\ncomponent " + hodnotaModel + " is \r\n port(";
            string komponent1 = "";
            string komponent2 = "";
            string komponent3 = "";
            for (int i = 0; i < vstupy.Count; i++)
            {
                if (vstupy[i].ToString() != "0" && vstupy[i].ToString() != "1")
                {
                    hodnota += vstupy[i].ToString();
                    komponent1 += vstupy[i].ToString();
                    if (i < vstupy.Count - 1)
                    {
                        hodnota += ",";
                        komponent1 += ",";
                    }
                }
            }
            hodnota += ": in bit; ";

            if (vstupyVystupy.Count > 0)
            {
                for (int i = 0; i < vstupyVystupy.Count; i++)
                {
                    hodnota += vstupyVystupy[i].ToString();
                    komponent2 += vstupyVystupy[i].ToString();
                    if (i < vstupyVystupy.Count - 1)
                    {
                        hodnota += ",";
                        komponent2 += ",";
                    }
                }
                hodnota += ": inout bit; ";
            }

            for (int i = 0; i < vystupy.Count; i++)
            {
                hodnota += vystupy[i].ToString();
                komponent3 += vystupy[i].ToString();
                if (i < vystupy.Count - 1)
                {
                    hodnota += ",";
                    komponent3 += ",";
                }
            }
            hodnota += ": out bit);\r\nend component;\r\n";
            komponent3 += ": bit;";

            if (vstupyVystupy.Count > 0)
            {
                // The separator lets the inout and output names form one comma list in a single
                // signal declaration.
                komponent2 = komponent2 + ", ";
            }

            // Input signals start at '0', which gives the toggling process a defined starting
            // value; inouts and outputs are declared without an initial value.
            hodnota += "\r\nsignal " + komponent1 + ": bit := '0';\r\nsignal "+ komponent2 + komponent3 + "\r\n";
            // The configuration binds the instance labelled with the model name plus "_behavior"
            // to the model's architecture, and the process is sensitive to the input signals it
            // toggles.
            hodnota += "\r\nfor " + hodnotaModel + "_behavior: " + hodnotaModel + " use entity work." + hodnotaModel + "(" + hodnotaModel + "_behavior);\r\n begin\r\n  process(" + komponent1 + ")\r\n    begin\r\n";

            // Stimulus: each input is scheduled to invert after its own delay of (i+1)*5 ns, that
            // is 5 ns for the first input, 10 ns for the second and 15 ns for the third. The
            // constants "0" and "1" are no signals and get none.
            for (int i = 0; i < vstupy.Count; i++)
            {
                if (vstupy[i].ToString() != "0" && vstupy[i].ToString() != "1")
                    hodnota += "      " + vstupy[i].ToString() + " <= not " + vstupy[i].ToString() + " after " + ((i + 1) * 5).ToString() + " ns;\r\n";
            }
                        
            hodnota += "    end process;\r\n";
            // Instantiates the model under test; its port map follows.
            hodnota += "\r\n  " + hodnotaModel + "_behavior: " + hodnotaModel + "\r\n  port map(";


            // Each port is bound to the signal of the same name, in the order inputs, inouts,
            // outputs, the constants left out. The trailing ", " is left out only after the last
            // output.
            for (int i = 0; i < vstupy.Count; i++)
            {
                if (vstupy[i].ToString() != "0" && vstupy[i].ToString() != "1")
                    hodnota += vstupy[i].ToString() + "=>" + vstupy[i].ToString() + ", ";
            }
            for (int i = 0; i < vstupyVystupy.Count; i++)
            {
                hodnota += vstupyVystupy[i].ToString() + "=>" + vstupyVystupy[i].ToString() + ", ";
            }
            for (int i = 0; i < vystupy.Count; i++)
            {
                hodnota += vystupy[i].ToString() + "=>" + vystupy[i].ToString();
                if (i < vystupy.Count - 1)
                    hodnota += ", ";
            }
            hodnota += ");\r\n\r\nend testbench_behavior;\r\n";
            //--------------------------------------------------------------
           
            //VYPIS CELEHO KODU VHDL FILE--------------------------
            richTextBoxInfo.AppendText("\r\n:---------Obsah VHDL súboru:---------:\r\n\r\n" + hodnota);

            //ZAPIS DO SUBORU--------------------------
            StreamWriter tw = new StreamWriter(hodnotaModel + ".vhdl");
            // The path opened above is relative, so the file lands in the process's current
            // directory, and an existing file of that name is overwritten.
            tw.WriteLine(hodnota);
            tw.Close();
            //-------------------------------------------
        }

        /// <summary>
        /// Only closes the window; the file was already written during Load.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Releases the designer container when disposing managed resources, then lets Form release
        /// the window and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places a read-only rich text box above a close button in a fixed tool window, and hooks
        /// Load to ShowInfo_Load, which is what starts the conversion.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBoxInfo = new System.Windows.Forms.RichTextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBoxInfo
            // 
            this.richTextBoxInfo.Location = new System.Drawing.Point(9, 11);
            this.richTextBoxInfo.Name = "richTextBoxInfo";
            this.richTextBoxInfo.ReadOnly = true;
            this.richTextBoxInfo.Size = new System.Drawing.Size(387, 177);
            this.richTextBoxInfo.TabIndex = 0;
            this.richTextBoxInfo.Text = "";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(321, 194);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Zatvor";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // ShowInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 223);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.richTextBoxInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ShowInfo";
            this.Text = "Informácie o uloženom obvode";
            this.Load += new System.EventHandler(this.ShowInfo_Load);
            this.ResumeLayout(false);
        }

    }
}
