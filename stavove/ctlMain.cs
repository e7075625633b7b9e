/*
 * Adds KISS state-machine import and export to a plugin host. Initialize looks up the host's main
 * text box and File menu, then inserts two entries whose click handlers do the work. Opening a
 * .kiss or .blif file clears the host and shows the raw text. It then parses the header directives
 * and transition rows between optional .start_kiss/.end_kiss markers, places one node per state on
 * a diamond around a fixed center, and connects them with input/output labels. Saving calls the
 * host's UlozUzly, reads back the SavedCon records serialized in arc_tmp.z5 and writes them as
 * KISS text with .i/.o/.p/.s counts. Host must be set before Initialize, and both handlers catch
 * any error and report it in a message box.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using PluginInterface;

namespace stavove
{
	/// <summary>
	/// Summary description for ctlMain.
	/// </summary>
	public class ctlMain : UserControl, IPlugin
	{

		#region "Variables"

		/// <summary>
		/// Set by the host through Host; Initialize and both menu handlers dereference it, so it
		/// must be assigned before any of them run.
		/// </summary>
		private IPluginHost myHost = null;
		/// <summary>
		/// Receives the summary and edge list built in otvor_Click.
		/// </summary>
		private TextBox vypis = new TextBox();
		/// <summary>
		/// Reused across opens, so its filter and title are set again on every click.
		/// </summary>
		private OpenFileDialog otvorSubor = new OpenFileDialog();
		
		/// <summary>
		/// Private variables holding:
		///		- name of FSM plugin
		///		- info about this plugin
		///		- author of this plugin
		///		- version of this plugin
		///		- type of this plugin
		/// </summary>
		string myName = "Stavove automaty";
		string myDescription = "Podpora pre stavové automaty.";
		string myAuthor = "Peter Horvát";
		string myVersion = "1.0.0";
		string myType = "FSM";

		/// <summary>
		/// The host-owned text box found under the key "txtMain"; otvor_Click copies the whole
		/// opened file into it.
		/// </summary>
		private TextBox txtFile;
		private ToolStripMenuItem menuFile1;
		private ToolStripMenuItem menu;
		private ToolStripMenuItem menu_save;
		private Container components = null;


		#endregion

		#region "Constructors/Dispose"
		public ctlMain()	
		{
		}
		#endregion

		#region "Plugin properties"
		/// <summary>
		/// Plugin type
		/// </summary>
		public string Type
		{
			get { return myType;}
		}

		/// <summary>
		/// Plugin description
		/// </summary>
		public string Description
		{
			get { return myDescription; }
		}

		/// <summary>
		/// Plugin author
		/// </summary>
		public string Author
		{
			get { return myAuthor; }
		}

		/// <summary>
		/// Plugin host interface
		/// </summary>
		public IPluginHost Host
		{
			get { return myHost; } 
			set { myHost = value; }
		}

		/// <summary>
		/// Plugin Name
		/// </summary>
		public string PlugName
		{
			get { return myName; } 
		}

		/// <summary>
		/// Plugin interface
		/// </summary>
		public UserControl MainInterface
		{
			get { return this; } 
		}

		/// <summary>
		/// Plugin version
		/// </summary>
		public string Version
		{
			get { return myVersion; }
		}
		#endregion

		#region "events"
		/// <summary>
		/// Disposes the two menu items created in Initialize; items that were never created stay
		/// null and are skipped, and the base class is disposed last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(menu != null)
				{
					menu.Dispose();
				}
				if(menu_save != null)
				{
					menu_save.Dispose();
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		#endregion

		#region "Plugin subs/functions"

		/// <summary>
		/// Plugin initialization sub
		/// </summary>
		public void Initialize()
		{
			// The control itself stays hidden; the plugin is reached only through the inserted
			// menu entries.
			this.Visible = false;
			// These casts throw if the host returns an object of another type; a null menuFile
			// just means no entries are added.
			txtFile = (TextBox)myHost.ReturnObject("txtMain");
			menuFile1 = (ToolStripMenuItem)myHost.ReturnObject("menuFile");

			if(menuFile1 != null)
			{
				menu = new ToolStripMenuItem("Otvor KISS...");
				menu.Click+=new EventHandler(otvor_Click);
				menuFile1.DropDownItems.Insert(0, menu);

				menu_save = new ToolStripMenuItem("Uloz KISS...");
				menu_save.Click += new EventHandler(saveFSM);
				// Both entries go in at index 0, so the save entry, inserted second, ends up above
				// the open entry at the top of the File menu.
				menuFile1.DropDownItems.Insert(0, menu_save);
			}
		}

		private void saveFSM(Object sender, EventArgs e)
		{
			Stream saveStream = null;
			SavedCon newCon = null;
			StringBuilder fsmSave = new StringBuilder();
			ArrayList node_ID =new ArrayList();
			int inputs = 0;
			int outputs = 0;
			int trans = 0;
			int nstates = 0;

			// Runs before arc_tmp.z5 is opened and read below.
			myHost.UlozUzly();

			try
			{
				// A relative path, resolved against the current working directory; a missing file
				// throws into the catch.
				saveStream = File.Open("arc_tmp.z5", FileMode.Open);
				BinaryFormatter bformatter = new BinaryFormatter();

				if(saveStream !=null)
				{
					List<SavedCon> conlist = new List<SavedCon>();

					saveStream.Position = 0;
					// Reads back-to-back serialized SavedCon objects until the stream ends; trans
					// counts them, so it equals conlist.Count.
					while(saveStream.Position != saveStream.Length)
					{
						newCon = (SavedCon)bformatter.Deserialize(saveStream);
						conlist.Add(newCon);
						trans++;
					}
					saveStream.Close();

					// Widths come from the first record's Name, split at its first '/': "01/10"
					// gives inputs 2 and outputs 5-2-1 = 2. An empty list or a Name without '/'
					// throws into the catch.
					inputs = conlist[0].Name.Substring(0, conlist[0].Name.IndexOf('/')).Length;
					outputs = conlist[0].Name.Substring(conlist[0].Name.IndexOf('/'), conlist[0].Name.Length - inputs - 1).Length;

					// Collects distinct start and end node IDs in first-seen order; their count
					// becomes the .s value.
					foreach(SavedCon i in conlist)
					{
						if(!node_ID.Contains(i.StartNode))
						{
							node_ID .Add(i.StartNode );
						}
						if(!node_ID.Contains(i.EndNode))
						{
							node_ID .Add(i.EndNode );
						}
					}
					nstates = node_ID .Count ;

					fsmSave.AppendLine(".model fsm1");
					fsmSave.AppendLine(".i " + inputs.ToString ());
					fsmSave.AppendLine(".o " + outputs.ToString ());
					fsmSave.AppendLine(".p " + trans.ToString ());
					fsmSave.AppendLine(".s " + nstates .ToString ());					

					for(int i =0;i < trans;i++)
					{
						// Each row reads "input start end output", e.g. "01 s0 s1 10"; every row's
						// output length is taken from the first record's input width.
						fsmSave.AppendLine(conlist[i].Name.Substring(0, conlist[i].Name.IndexOf('/')) + " " + conlist[i].StartNode + " " + conlist[i].EndNode + " " + conlist[i].Name.Substring(conlist[i].Name.IndexOf('/') + 1, conlist[i].Name.Length  - inputs  - 1));
					}
					fsmSave.AppendLine(".end");

					SaveFileDialog saveFileDialog1 = new SaveFileDialog();
					saveFileDialog1.Filter = "KISS súbory (*.kiss)|*.kiss";
					saveFileDialog1.Title = "Výstupný súbor";
					// Nothing is written if the dialog is cancelled.
					if (saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						StreamWriter sw = new FileInfo(saveFileDialog1.FileName).CreateText();
						sw.Write(fsmSave.ToString());
						sw.Flush();
						sw.Close();
						sw = null;
					}
				}
			}
			catch(Exception)
			{
				MessageBox.Show("Nastala chyba pri uložení súboru!");
			}
		}

		private void otvor_Click(Object sender, EventArgs e)
		{
			TextReader reader = null;
			try
			{
				otvorSubor.Filter = "KISS a BLIF súbory (*.kiss;*.blif)|*.kiss;*.blif";
				otvorSubor.Title = "Typ súboru";
				if (otvorSubor.ShowDialog() == DialogResult.OK)
				{
					// Runs once a file is chosen and before any parsing, so a later parse error
					// does not undo it.
					myHost.Cleanup();
					TextReader file = File.OpenText(otvorSubor.FileName);
					// Shows the raw text as-is; the two parsing passes below reopen the file on
					// their own.
					txtFile.Text = file.ReadToEnd();
					file.Close();
					file = null;

					reader = File.OpenText(otvorSubor.FileName);
					string line;
					int inputy = 0, vystupy = 0;
					int prechody = 0, stavy = 0;
					int trans_index = 0;
					string[] slova = null;
					string[] input_ar=null;
					string[] source_ar = null;
					string[] target_ar = null;
					string[] output_vektor = null;
					ArrayList state_names = new ArrayList();

					bool end_found = false;
					bool stored= false;
					bool start_found= false;
					int end_line = 0, start_line=0;

					int line_number = 0;
					int circle_r = 200;
					int x1 = -circle_r;
					int y1 = 0;
					int index = 0;
					int center_x = 250;
					int center_y = 250;
					bool xrast = true, yrast = false;

					// First pass: start_line ends as the line number of .start_kiss (the line
					// count when absent), end_line as the line number of .end_kiss.
					while ((line = reader.ReadLine()) != null)
					{
						// Collapses runs of whitespace to one space and trims the line, so Split
						// yields the words; an empty line yields a single empty word.
						line = Regex.Replace(line, @"\s+", " ");
						line = Regex.Replace(line, @"\t+", " ");
						line = line.Trim();
						slova = line.Split(' ');
						if(!start_found)
						{
							start_line++;
						}
						end_line++;
						if(slova[0].StartsWith(".start_kiss"))
						{
							start_found = true;
						}
						if(slova[0].StartsWith(".end_kiss"))
						{
							end_found = true;
							break;
						}
					}
					reader.Close();
					reader = File.OpenText(otvorSubor.FileName);

					// line_number counts from 1. With markers at lines 3 and 10, only
					// lines 4 to 9 are parsed.
					while ((line = reader.ReadLine()) != null)
					{
						line_number++;
						line = Regex.Replace(line, @"\s+", " ");
						line = Regex.Replace(line, @"\t+", " ");
						line = line.Trim();
						slova = line.Split(' ');
						stored = false;

						foreach (string i in slova)
						{
							if (i.StartsWith(".model"))
							{
								string model = slova[1];
							}
							// Without markers, neither bound applies and every line is parsed.
							if ((start_found && line_number <= start_line) || (end_found && line_number  >= end_line))
							{
								break;
							}
							if (i.StartsWith(".i"))
							{
								inputy = Convert.ToInt32(slova[1]);
							}
							if (i.StartsWith(".o"))
							{
								vystupy = Convert.ToInt32(slova[1]);
							}
							if(i.StartsWith(".p"))
							{
								// The arrays are sized here, so a transition row before .p hits a
								// null array, and more rows than .p overflow; both throw into the
								// catch.
								prechody = Convert.ToInt32(slova[1]);
								input_ar = new String[prechody];
								source_ar = new String[prechody];
								target_ar = new String[prechody];
								output_vektor = new String[prechody];
							}
							if (i.StartsWith(".s"))
							{
								stavy = Convert.ToInt32(slova[1]);
							}
							// A line starting with 0, 1 or - is a transition; stored keeps the
							// token loop from storing it more than once.
							if (slova[0].StartsWith("0") || slova[0].StartsWith("1") || slova[0].StartsWith("-"))
							{
								if (!stored)
								{
									// A transition row needs at least four words; a shorter one
									// throws into the catch.
									input_ar[trans_index] = slova[0];
									source_ar[trans_index]= slova[1];
									target_ar[trans_index] = slova[2];
									output_vektor[trans_index]= slova[3];
									trans_index++;
									stored= true;
									// state_names keeps first-seen order; node k is later created
									// with the name state_names[k].
									if(!state_names.Contains(slova[1]))
									{
										state_names.Add(slova[1]);
									}
									if (!state_names.Contains(slova[2]))
									{
										state_names.Add(slova[2]);
									}
								}
							}
						}
					}
					reader.Close();
					// The header counts come from the directives, not from the rows actually read.
					vypis.Text = "Počet vstupov do stavu: " + inputy + "\r\nPočet vystupov do stavu: " + vystupy + "\r\nPočet hrán v diagrame: " + prechody + "\r\nPočet stavov diagramu: " + stavy;
					
					// Iterates to prechody; if fewer rows were read than .p, the missing entries
					// are null and print as empty text.
					for(int i =0;i < prechody;i++)
					{
                        vypis.Text += "\r\n" + (i + 1) + ".hrana zo stavu " + source_ar[i] + " do stavu " + target_ar[i] +
                            " so vstupom/vystupom: " + input_ar[i] + "/" + output_vektor[i];
					}
                    string[] states = { "in" };

					// Walks the diamond |x1|+|y1| = circle_r from (-200, 0), one unit in x and y
					// per step, 800 steps around. A node goes every 4*circle_r/stavy steps: stavy
					// 4 gives steps 0, 200, 400, 600, offsets (-200,0), (0,-200), (200,0), (0,200)
					// from (250, 250). No more than stavy nodes are placed. stavy of 0, or above the
					// distinct name count, throws into the catch.
					for(int i=0;i < 4*circle_r-10 ;i++)
					{
						if(((i == index* (4 * circle_r / stavy)) || (i==0)) && index < stavy)
						{
							myHost.CreateNode(center_x + x1, center_y + y1, index, (string)state_names[index], "STATE", states, "out");
							index++;
						}
						// The direction flags flip at the corners. Starting at (-200,0) and moving
						// +x and -y, y1 reaches -200 at step 200 and turns, then x1 reaches 200 at
						// step 400.
						if (xrast)
						{
							x1++;
						}
						else
						{
							x1--;
						}
						if (yrast)
						{
							y1++;
						}
						else
						{
							y1--;
						}
						// The checks run after each move, so the start point triggers no flip; x1
						// would return to -200 only at step 800, past the 790-step bound.
						if (x1 == -circle_r)
						{
							xrast = true;
						}
						if (x1 == circle_r)
						{
							xrast = false;
						}
						if (y1 == -circle_r)
						{
							yrast = true;
						}
						if (y1 == circle_r)
						{
							yrast = false;
						}
					}
					// Sent after every node exists and before any edge is connected.
					myHost.SetStateInputs(inputy, vystupy);
					for(int i = 0; i < prechody; i++)
					{
						// Edges are found by state name and labeled input/output, the same form
						// saveFSM splits at '/'.
						myHost.ConnectNodes(source_ar[i], target_ar[i], input_ar[i] +"/"+ output_vektor[i]);
					}
				}					
			}
			catch(Exception)
			{
				// Closes the parsing reader if one was opened; it is still null for errors raised
				// before parsing starts.
				if (reader != null) reader.Close();
				MessageBox.Show("Nastala chyba pri načítaní súboru!");
			}
		}
		#endregion
	}
}
