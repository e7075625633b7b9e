/*
 * Adds PNML import and export for Petri nets to the host's File menu as a plug-in. Initialize must
 * run after Host is set: it finds the host's main text box and File menu and wires SavePnml and
 * OpenPnml to two new menu items. SavePnml calls the host's UlozUzly, reads nodes and arcs back
 * from two binary files in the working directory and writes PNML text, with a place type PLACE0 to
 * PLACE5 giving its initial marking. OpenPnml shows the raw file in the text box, then walks the
 * XML with a small state machine held in the public fields u0 to u3 and the id fields. It asks the
 * host to create places and transitions at their end tags and to connect arcs at their start tags.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PluginInterface;

namespace pnml
{
	/// <summary>
	/// Podpora súborového formátu PNML
	/// </summary>
	public class ctlMain : System.Windows.Forms.UserControl, IPlugin
	{
		/// <summary>
		/// Host's main text box, looked up by the name txtMain; OpenPnml declares a local of the
		/// same name and looks the box up again, so this field is not used there.
		/// </summary>
		private TextBox txtFile;
		/// <summary>
		/// Host's File menu; when the host returns null for menuFile, neither menu item is created.
		/// </summary>
		private ToolStripMenuItem menuFile1;
		private System.ComponentModel.IContainer components;
		private ToolStripMenuItem menuOpen;
		private ToolStripMenuItem menuSave;
		
		public int typ = 0;
		public int o = 0;
		private string myType  = "Petri";
		/// <summary>
		/// Parser state for OpenPnml: u0 marks being inside net, u1 the element being read (place,
		/// tr, ar or n_name), u2 its child section and u3 a graphics block inside that section.
		/// They are public and keep their values between loads until a net start tag resets them.
		/// </summary>
		public string u0 = "";
		public string u1 = "";
		public string u2 = "";
		public string u3 = "";
		/// <summary>
		/// Id and arc endpoint attributes from the latest place, transition and arc start tags;
		/// each is overwritten only when the matching attribute appears.
		/// </summary>
		public string p_def = "";
		public string t_def = "";
		public string a_def = "";
		public string sa_def = "";
		public string ta_def = "";
		/// <summary>
		/// Initial marking of the current place as text, "0" to "5"; it becomes the suffix of the
		/// node type PLACE0 to PLACE5.
		/// </summary>
		public string inicializacia = "0";
		/// <summary>
		/// Set by the host through Host; Initialize and both menu handlers call it.
		/// </summary>
		private IPluginHost myHost;
		private string myName = "PNML";
		private string myDescription = "Pridáva podporu pre súborový formát PNML.";
		private string myAuthor = "Martin Horák";
		private string myVersion = "1.0.0";
		
		/// <summary>
		/// The host must already be set, or the first ReturnObject call throws a
		/// NullReferenceException.
		/// </summary>
		public void Initialize() {
				this.Visible = false;
				txtFile = ((TextBox)myHost.ReturnObject("txtMain"));
				menuFile1 = (ToolStripMenuItem)myHost.ReturnObject("menuFile");
				if (menuFile1 != null) {
					menuOpen = new ToolStripMenuItem("Otvor PNML...");
					menuOpen.Click += new System.EventHandler(OpenPnml);
					menuFile1.DropDownItems.Insert(0,menuOpen);
				}
				if (menuFile1 != null) {
					menuSave = new ToolStripMenuItem("Ulož PNML...");
					menuSave.Click += new System.EventHandler(SavePnml); 
					// Both items go in at index 0, so the save item, inserted second, ends up
					// above the open item at the top of the File menu.
					menuFile1.DropDownItems.Insert(0,menuSave);
				}
		}
		/// <summary>
		/// Plug-in category reported to the host, fixed to Petri.
		/// </summary>
		public string Type {
			get { return myType; }
		}
		
		protected override void Dispose(bool disposing)
		{
				if (disposing) {
					menuOpen.Dispose();
					menuSave.Dispose();
					if (components != null)
				{
					components.Dispose();
				}
				}
				base.Dispose(disposing);
				
		}
		#region SAVE
		/// <summary>
		/// Export handler. Each temporary stream is read to its end, nodes are written before arcs,
		/// and the text stays in memory until the user picks an output file, so cancelling the
		/// dialog writes nothing.
		/// </summary>
		private void SavePnml(object sender, EventArgs e)
		{
			System.IO.Stream fsNET = null; 
			System.IO.Stream fsARC = null; 
			SavedNode tmpnode = null;
			SavedCon tmpcon = null;
			System.Text.StringBuilder Builder = new System.Text.StringBuilder();
			// The host is asked to save its nodes first. The two files opened next are looked up
			// in the current working directory, and if one is missing File.Open throws and the
			// catch shows its message.
			myHost.UlozUzly();
			try {
				fsNET = System.IO.File.Open("obvod_tmp.z5",System.IO.FileMode.Open);
				fsARC = System.IO.File.Open("arc_tmp.z5",System.IO.FileMode.Open);
				// One BinaryFormatter reads both streams; each Deserialize call returns one whole
				// object, cast to SavedNode here and to SavedCon below, and a wrong type fails at
				// the cast.
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				if(fsNET != null)
				{
					System.Collections.Generic.List<SavedNode> Nodes = new System.Collections.Generic.List<SavedNode>();
					fsNET.Position = 0;
					// Objects are read back to back until the position reaches the length; an
					// empty file gives an empty list and a net with no places or transitions.
					while(fsNET.Position != fsNET.Length)
					{
						tmpnode = (SavedNode)deserializer.Deserialize(fsNET);
						Nodes.Add(tmpnode);
					}
					fsNET.Close();
					// The net id is the host's model name. Names are written XML-escaped.
					Builder.AppendLine("<pnml xmlns=\"net by DigiCreator\"> \r\n <net id=\"" + System.Security.SecurityElement.Escape(myHost.GetModelName()) + "\">");
					foreach(SavedNode snode in Nodes)
						{
						// The escaped name is stored back into the node object, so the id
						// attribute and the name value both carry the escaped text.
						snode.Name = System.Security.SecurityElement.Escape(snode.Name);
						// The six place branches differ only in the marking value. Type PLACE2 at
						// X=50, Y=80 writes initialMarking value 2 and x="50" y="80" for the name
						// offset, the marking offset and the position. A type other than PLACE0 to
						// PLACE5 or TRANSITION writes nothing.
						if (snode.Type == "PLACE0")
							{
							Builder.AppendLine("<place id=\"" + snode.Name + "\">");
							Builder.AppendLine("<name>\r\n<value>" + snode.Name + "</value>\r\n<graphics>\r\n<offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\"/>");
							Builder.AppendLine("</graphics>\r\n</name>\r\n<initialMarking>\r\n<graphics><offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>\r\n<value>0</value>\r\n</initialMarking>");
							Builder.AppendLine("<graphics><position x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>");
							Builder.AppendLine("</place>");
							}
						if (snode.Type == "PLACE1")
							{
							Builder.AppendLine("<place id=\"" + snode.Name + "\">");
							Builder.AppendLine("<name>\r\n<value>" + snode.Name + "</value>\r\n<graphics>\r\n<offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\"/>");
							Builder.AppendLine("</graphics>\r\n</name>\r\n<initialMarking>\r\n<graphics><offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>\r\n<value>1</value>\r\n</initialMarking>");
							Builder.AppendLine("<graphics><position x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>");
							Builder.AppendLine("</place>");
							}
						if (snode.Type == "PLACE2")
							{
							Builder.AppendLine("<place id=\"" + snode.Name + "\">");
							Builder.AppendLine("<name>\r\n<value>" + snode.Name + "</value>\r\n<graphics>\r\n<offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\"/>");
							Builder.AppendLine("</graphics>\r\n</name>\r\n<initialMarking>\r\n<graphics><offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>\r\n<value>2</value>\r\n</initialMarking>");
							Builder.AppendLine("<graphics><position x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>");
							Builder.AppendLine("</place>");
							}
						if (snode.Type == "PLACE3")
							{
							Builder.AppendLine("<place id=\"" + snode.Name + "\">");
							Builder.AppendLine("<name>\r\n<value>" + snode.Name + "</value>\r\n<graphics>\r\n<offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\"/>");
							Builder.AppendLine("</graphics>\r\n</name>\r\n<initialMarking>\r\n<graphics><offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>\r\n<value>3</value>\r\n</initialMarking>");
							Builder.AppendLine("<graphics><position x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>");
							Builder.AppendLine("</place>");
							}
						if (snode.Type == "PLACE4")
							{
							Builder.AppendLine("<place id=\"" + snode.Name + "\">");
							Builder.AppendLine("<name>\r\n<value>" + snode.Name + "</value>\r\n<graphics>\r\n<offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\"/>");
							Builder.AppendLine("</graphics>\r\n</name>\r\n<initialMarking>\r\n<graphics><offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>\r\n<value>4</value>\r\n</initialMarking>");
							Builder.AppendLine("<graphics><position x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>");
							Builder.AppendLine("</place>");
							}
						if (snode.Type == "PLACE5")
							{
							Builder.AppendLine("<place id=\"" + snode.Name + "\">");
							Builder.AppendLine("<name>\r\n<value>" + snode.Name + "</value>\r\n<graphics>\r\n<offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\"/>");
							Builder.AppendLine("</graphics>\r\n</name>\r\n<initialMarking>\r\n<graphics><offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>\r\n<value>5</value>\r\n</initialMarking>");
							Builder.AppendLine("<graphics><position x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>");
							Builder.AppendLine("</place>");
							}
						// Transitions carry no marking; as with places, their position is the
						// node's X and Y, which OpenPnml reads back.
						if (snode.Type == "TRANSITION")
							{
							Builder.AppendLine("<transition id=\"" + snode.Name + "\">");
							Builder.AppendLine("<name>\r\n<value>" + snode.Name + "</value>\r\n<graphics>\r\n<offset x=\"" + snode.X + "\" y=\"" + snode.Y + "\"/>\r\n</graphics>\r\n</name>");
							Builder.AppendLine("<graphics><position x=\"" + snode.X + "\" y=\"" + snode.Y + "\" /></graphics>");
							Builder.AppendLine("</transition>");
							}
						}
			#region SAVING_CONNECTIONS
				// Arcs are appended after every node, so a reader that connects arcs on sight, as
				// OpenPnml does, meets both endpoints first.
				System.Collections.Generic.List<SavedCon> Cons = new System.Collections.Generic.List<SavedCon>();
				fsARC.Position = 0;
					while(fsARC.Position != fsARC.Length)
					{
						tmpcon = (SavedCon)deserializer.Deserialize(fsARC);
						Cons.Add(tmpcon);
					}
				fsARC.Close();
				foreach(SavedCon scon in Cons)
					{
						// Source and target are escaped the same way as node ids, so equal names
						// stay equal in the file; no inscription or graphics are written for an
						// arc.
						Builder.AppendLine("<arc id=\"" + System.Security.SecurityElement.Escape(scon.Name) + "\" source=\"" + System.Security.SecurityElement.Escape(scon.StartNode) + "\" target=\"" + System.Security.SecurityElement.Escape(scon.EndNode) + "\">");
						Builder.AppendLine("</arc>");
					}
				#endregion
				
				Builder.AppendLine("</net>\r\n</pnml>");
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.Filter = "PNML súbory (*.pnml)|*.pnml";
				sfd.Title = "Výstupný súbor";
				// CreateText writes UTF-8 and replaces any existing file of that name; the finally
				// closes the writer even when Write throws, and the outer catch then reports the
				// error.
				if (sfd.ShowDialog() == DialogResult.OK)
					{
						System.IO.StreamWriter objWriter;
						objWriter = new System.IO.FileInfo(sfd.FileName).CreateText();
						try {
							objWriter.Write(Builder.ToString());
							objWriter.Flush();
						}
						finally {
							objWriter.Close();
						}
						objWriter = null;
					}
				}
			}
			catch (Exception ex) {
				// Any failure while reading the temporary streams or writing the file ends here.
				// The streams are closed and the host model is kept.
				if (fsNET != null) fsNET.Close();
				if (fsARC != null) fsARC.Close();
				MessageBox.Show(ex.Message);
			}

		}
		
		#endregion
		#region LOAD
		/// <summary>
		/// Import handler. Cancelling returns before anything changes; otherwise the host model and
		/// the text box are cleared before parsing starts.
		/// </summary>
		private void OpenPnml(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "PNML súbory (*.pnml)|*.pnml";
			ofd.Title = "Typ súboru";
			
			Int32 p_x = 10, p_y = 10;
			Int32 t_x = 40, t_y = 10;
			Int32 level = 0;

			if (ofd.ShowDialog() == DialogResult.Cancel) {
				return;
			}
			TextBox txtFile = ((TextBox)myHost.ReturnObject("txtMain"));
			myHost.Cleanup();
			txtFile.Clear();
			#region SUBOR_NET
			// The whole file is shown as raw text in the host's text box before parsing and stays
			// there even if parsing fails.
			System.IO.TextReader sr = System.IO.File.OpenText(ofd.FileName);
			txtFile.Text = sr.ReadToEnd();
			sr.Close();
			sr = null;
			System.IO.FileStream fs = null;
			try {
				#region PARSER_XML_PNML
				// The file is opened a second time for the XML reader; on success closing sreader
				// also closes this stream, and fs is closed directly only on the error path.
				fs = new System.IO.FileStream(ofd.FileName,System.IO.FileMode.Open, System.IO.FileAccess.Read);

                System.IO.StreamReader sreader = new System.IO.StreamReader(fs);
                

				int node_kind = 0;
				System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(sreader);
				// With no resolver, external DTDs and entities named in the file are not fetched.
				reader.XmlResolver = null;
				// Each Read yields one node. node_kind records a start tag (1), text (2) or end
				// tag (3); other kinds such as whitespace leave it 0, so none of the three
				// branches run. Read never stops on attributes, so the Attribute case does not
				// fire; attributes are walked with MoveToNextAttribute.
				while (reader.Read()) {
                    switch (reader.NodeType) {
						case System.Xml.XmlNodeType.Element:
							node_kind = 1;
							break;
						case System.Xml.XmlNodeType.Text:
							node_kind = 2;
							break;
						case System.Xml.XmlNodeType.EndElement:
							node_kind = 3;
							break;
						case System.Xml.XmlNodeType.Attribute:
							break;
					}
					if (node_kind == 1) {	
						node_kind = 0;
						#region NETIO
						// A net start tag resets the element state; the net's name counts as
						// n_name only for a name element at depth 2, directly under net, and its
						// text is not kept.
						if (reader.Name == ("net")) {
							u0 = ("net");
							u1 = "";
							u2 = "";
							u3 = "";
							while(reader.MoveToNextAttribute()) {
							}
						}
						else if (reader.Name == "name"  && reader.Depth == 2 && u0 == "net")
							u1 = "n_name";
						#endregion
						#region MIESTO
						else if (reader.Name == "place")  {
							// The id attribute becomes the node name; the name element's text is
							// never read, so a place whose name differs from its id loads under
							// the id.
							u1 = ("place");
							u2 = "";
							u3 = "";
							while (reader.MoveToNextAttribute()) {
								if (reader.Name == "id")
									p_def = reader.Value;
							}
						}
						else if (reader.Name == "name" && u1 == ("place"))  {
							u1 = ("place");
							u2 = ("p_name");
							u3 = "";
						}
						else if (reader.Name == "graphics" && u1 == "place" && u2 == "p_name")  {
							u1 = ("place");
							u2 = ("p_name");
							u3 = ("pn_gr");
						}
						else if (reader.Name == "offset" && u1 == "place" && u2 == "p_name" && u3 == "pn_gr")  {
							
							// Offsets are walked past and their values dropped; only the position
							// element supplies coordinates.
							while (reader.MoveToNextAttribute()) {
							}

						}
						else if (reader.Name == "initialMarking" && u1 == "place")  {
							u1 = ("place");
							u2 = "p_mark";
							u3 = "";
						}
						else if (reader.Name == "graphics" && u1 == "place" && u2 == "p_mark")  {
							u1 = ("place");
							u2 = ("p_mark");
							u3 = ("pm_gr");
						}
						else if (reader.Name == "offset" && u1 == "place" && u2 == "p_mark" && u3 == "pm_gr")  {
							
							while (reader.MoveToNextAttribute()) {
							}
						}
						else if (reader.Name == "graphics" && u1 == "place")  {
							// Reached only when this graphics tag is not inside name or
							// initialMarking, because those cases are tested earlier in the chain;
							// this is the place's own graphics block.
							u1 = ("place");
							u2 = ("p_gr");
						}
						else if (reader.Name == "position" && u1 == "place" && u2 == "p_gr")  {
							// Coordinates must be integers: Convert.ToInt32 throws on text like
							// 12.5, and the catch then drops the whole load. level is 0, so the
							// added term is 0, and x="-35" becomes 35 through Math.Abs.
							while (reader.MoveToNextAttribute())  {
								if (reader.Name == "x")
									p_x = Math.Abs(Convert.ToInt32(reader.Value) + (level * 20));
								if (reader.Name == "y")
									p_y = Math.Abs(Convert.ToInt32(reader.Value)  + (level * 20));
								u2 = "";
								u3 = "";
							}
						}
						#endregion
						#region PRECHOD
						else if (reader.Name == "transition")  {
							// As for places, the id attribute is the transition's name.
							u1 = ("tr");
							u2 = "";
							u3 = "";
							while (reader.MoveToNextAttribute()) {
								if (reader.Name == "id")
									t_def = reader.Value;
							}
						}
						else if (reader.Name == "name" && u1 == "tr")  {
							u1 = ("tr");
							u2 = ("t_name");
							u3 = "";
						}
						else if (reader.Name == "graphics" && u1 == "tr" && u2 == "t_name")  {
							u1 = ("tr");
							u2 = ("t_name");
							u3 = ("t_gr");
						}
						else if (reader.Name == "offset" && u1 == "tr" && u2 == "t_name" && u3 == "t_gr")  {
							while (reader.MoveToNextAttribute()) {
							}
						}
						else if (reader.Name == "graphics" && u1 == "tr")  {
							u1 = ("tr");
							u2 = "t_gr"; 
						}
						else if (reader.Name == "position" && u1 == "tr" && u2 == "t_gr")  {
							while (reader.MoveToNextAttribute())  {
								if (reader.Name == "x")
									t_x = Math.Abs(Convert.ToInt32(reader.Value) + (level * 20));
								if (reader.Name == "y")
									t_y = Math.Abs(Convert.ToInt32(reader.Value) + (level * 20));
								u3 = "";	
							}
							// After the position, u1 is cleared, so later children of this
							// transition are not matched as its parts; the transition is still
							// created at its end tag from t_def and the stored coordinates.
							u1 = "";
						}
						#endregion
						#region SPOJ
						else if (reader.Name == "arc")  {
							u1 = ("ar");
							u2 = "";
							u3 = "";
							while (reader.MoveToNextAttribute()) {
								if (reader.Name == "id")
									a_def = reader.Value;
								else if (reader.Name == "source")
									sa_def = reader.Value;
								else if (reader.Name == "target")
									ta_def = reader.Value;
							}
							// The host is asked to connect as soon as the arc start tag is read,
							// so only places and transitions whose end tags came earlier exist by
							// then; inscriptions and arc graphics that follow are tracked but not
							// used.
							myHost.ConnectNodes(sa_def,ta_def, a_def);
						}
						else if (reader.Name == "inscription" && u1 == "ar") {
							u1 = ("ar");
							u2 =  ("a_in");
						}
						else if (reader.Name == "graphics" && u1 == ("ar") && u2 ==  "a_in")  {
							u1 = ("ar");
							u2 =  ("a_in");
							u3 = ("a_gr");
						}
						else if (reader.Name == "offset" && u1 == "ar" && u2 == "a_in" && u3 == "a_gr")  {
							while (reader.MoveToNextAttribute()) {
							}
							u3 = "";
						}
						else if ( u1 == ("ar") && reader.Name == ("graphics")) {
							u1 = ("ar");
							u2 = ("a_gr");
						}
						else if (u1 == ("ar") && u2 == "a_gr" && reader.Name == ("position") ) {
							while (reader.MoveToNextAttribute()) {
							}
							u1 ="";
						}
						#endregion
						if (reader.Name == "offset" || reader.Name == "position")
							o = 1;
						while (reader.MoveToNextAttribute()) {
						}
						o = 0;
					}
					// Text is used only for the marking; the other cases just clear u3.
					if (node_kind == 2)
					{
						node_kind = 0;
						if (u1 == ("place") && u2 == ("p_name"))
							u3 = "";
						if (u0 == ("net") && u1 == ("n_name"))
							u3 = "";
						// The text must equal the digit exactly: value 3 inside initialMarking
						// sets "3", while 0, 7, a space-padded 3 or any other text leaves the
						// marking unchanged, which is "0" unless an earlier text in the same place
						// set it.
						if (u1 == ("place") && u2 == ("p_mark")) {
							if (reader.Value == "1")
								inicializacia = ("1");
							else if (reader.Value == "2")
								inicializacia = ("2");
							else if (reader.Value == "3")
								inicializacia = ("3");
							else if (reader.Value == "4")
								inicializacia = ("4");
							else if (reader.Value == "5")
								inicializacia = ("5");
							
							u3 = "";
						}
							
						if (u1 == ("tr") && u2 == ("t_name"))
							u3 = "";
						if (u1 == ("ar") && u2 ==  ("a_in"))
							u3 = "";
					}
					if (node_kind == 3) {
						node_kind = 0;
						// Closing name, initialMarking or inscription ends the child section, and
						// closing graphics ends the graphics block, so the next sibling is matched
						// from a clear state.
						if (reader.Name == "name" || reader.Name == "initialMarking" || reader.Name == "inscription")
							u2 = "";
						if (reader.Name == "graphics")
							u3 = "";
						#region MIESTO
						// A place is created at its end tag, so the marking and position read from
						// any child order are both known. The marking and the position are then
						// reset to their defaults for the next place.
						if (reader.Name == "place")  {
							if (inicializacia == "0" || inicializacia == "1" || inicializacia == "2" || inicializacia == "3" || inicializacia == "4" || inicializacia == "5") {
								// For example, place P1 with marking 2 and position 100, 40 gives
								// CreateNode(100, 40, 0, "P1", "PLACE2", {"P1IN"}, "P1OUT"): one
								// input named with the id plus IN and an output named with the id
								// plus OUT.
								myHost.CreateNode(p_x, p_y, level, p_def, "PLACE" + inicializacia, new string[1] { p_def + "IN" }, p_def + "OUT");
								inicializacia = "0";
								p_x = 10; p_y = 10;
							}
							u1 = "";	
						}
						#endregion
						// Transitions are created the same way with type TRANSITION, then their
						// coordinates go back to 40, 10, which a transition without a position
						// element keeps.
						if (reader.Name == "transition") {
							myHost.CreateNode(t_x, t_y, level, t_def, "TRANSITION", new string[1] {t_def + "IN"}, t_def + "OUT");	
							t_x = 40; t_y = 10;
							u1 = "";
						}
						if (reader.Name == "net")
							u0 = "";
						if (reader.Name == "arc")
							u1 = "";
					}
					
				}
				reader.Close();
				sreader.Close();
				#endregion
			}
			catch {
				// Any parse or number-format error discards the partly built net and releases the file.
				if (fs != null) fs.Close();
				myHost.Cleanup();
				MessageBox.Show("Nastala chyba pri načítaní súboru\r\n(Nekorektný vstup)");
			}
				#endregion
		}
		
		#endregion
		#region GETTERSETTER
		public string Description
		{
			get { return myDescription; }
		}
		
		public string Author
		{
			get { return myAuthor; }
		}
		
		public IPluginHost Host
		{
			get { return myHost; }
			set { myHost = value; }
			
		}
		
		public string PlugName
		{
			get { return myName; }
		}
		
		/// <summary>
		/// The control itself is handed to the host; Initialize hides it, and it serves only to
		/// carry the menu handlers.
		/// </summary>
		public UserControl MainInterface
		{
			get { return this; }
		}
		
		public string Version
		{
			get { return myVersion; }
		}
		#endregion
	}
}
