/*
 * Loads plugins from DLL files and acts as their host: each plugin receives this object and calls
 * back through it. Most host methods simply forward to the main form captured at construction, so
 * plugins drive node creation, connections and state on that form through this class. Loaded
 * plugins are kept in an AvailablePlugins collection, which ClosePlugins disposes and empties
 * before each new scan.
 */
using System;
using System.Collections;

using PluginInterface;

using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Melberia
{
    public class PluginFunctions : IPluginHost
    {
        frmMain frm;

        public PluginFunctions()
        {
            // frmMain.form must already be set when this instance is built; later changes to that
            // field are not seen here.
            frm = frmMain.form;
        }

        private Types.AvailablePlugins colAvailablePlugins = new Types.AvailablePlugins();
        public Types.AvailablePlugins AvailablePlugins
        {
            get { return colAvailablePlugins; }
            set { colAvailablePlugins = value; }
        }
	
        public void FindPlugins()
        {
            FindPlugins(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Closes the plugins already loaded before scanning, so calling this again reloads
        /// plugins into fresh instances. Only files in the folder itself are checked, and the
        /// extension check is case-sensitive.
        /// </summary>
        public void FindPlugins(string Path)
        {
            ClosePlugins();
            string[] PluginFiles = Directory.GetFiles(Path);
            FileInfo FI;

            foreach(string SinglePluginFile in PluginFiles)
            {
                FI = new FileInfo(SinglePluginFile);
                if(FI.Extension.Equals(".dll"))
                    AddPlugin(SinglePluginFile);
            }
        }

        public void ClosePlugins()
        {
            foreach (Types.AvailablePlugin Plugin in colAvailablePlugins)    
            {
                // Each instance is disposed and released before the list is cleared, so a later
                // scan creates fresh objects instead of reusing these.
                Plugin.Instance.Dispose();
                Plugin.Instance = null;
            }
            colAvailablePlugins.Clear();
        }

        /// <summary>
        /// One DLL can yield several plugins: each public, non-abstract type implementing
        /// PluginInterface.IPlugin (matched ignoring case) is created through its parameterless
        /// constructor, given this host and initialized before being stored.
        /// </summary>
        private void AddPlugin(string FileName)
        {
            Assembly Plugin;
            
            // Any exception, whether from loading, reading types, construction or Initialize, ends
            // the scan of this file and shows a message naming it; plugins already added from the
            // same file stay in the collection.
            try
            {
                Plugin = Assembly.LoadFrom(FileName);
                Types.AvailablePlugin Avail;
                foreach (Type Export in Plugin.GetTypes())
                {
                    if (Export.IsPublic)
                    {
                        if (!Export.IsAbstract)
                        {
                            Type TypeInterface = Export.GetInterface("PluginInterface.IPlugin", true);
                            if (TypeInterface != null)
                            {
                                Avail = new Types.AvailablePlugin();
                                Avail.AssemblyPath = FileName;
                                Avail.Instance = (PluginInterface.IPlugin)Activator.CreateInstance(Export);
                                Avail.Instance.Host = this;
                                Avail.Instance.Initialize();
                                colAvailablePlugins.Add(Avail);
                                Avail = null;
                            }
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("Nastala chyba pri nacitavani pluginu " + FileName);
            }
            Plugin = null;
        }

        public void CreateNode(int x, int y, int ID, string Name, string Type, string[] portsIN, string portsOUT)
        {
            frm.CreateNode(x, y, ID, Name, Type, portsIN, portsOUT);
        }

        public void Cleanup()
        {
            frm.Cleanup();
        }

        public void ConnectAll()
        {
            frm.ConnectAll();
        }

        public void ConnectNodes(string source, string target, string name)
        {
            frm.ConnectNodes(source, target, name);
        }

        public void UlozUzly()
        {
            frm.UlozUzly();
        }

        public string GetModelName()
        {
            return frm.GetModelName();
        }

        public void SetStateInputs(int inputs, int outputs)
        {
            frm.SetStateInputs(inputs, outputs);
        }

        public ArrayList GetFunctions()
        {
            return frm.GetFunctions();
        }

        public ArrayList GetFunctionsContent()
        {
            return frm.GetFunctionsContent();
        }

        public void SetFunctionsContent(ArrayList functions)
        {
            frm.SetFunctionsContent(functions);
        }

        public bool GetChanged()
        {
            return frm.GetChanged();
        }

        public void SetChanged(bool changed)
        {
            frm.SetChanged(changed);
        }

        /// <summary>
        /// Looks first through all controls of the main form, nested ones included, and returns the
        /// first with that name. Menu items are not controls, so if none matches, only the
        /// top-level items of the main menu are compared by exact name; null means neither search
        /// found it.
        /// </summary>
        public object ReturnObject(string Name)
        {
            Control[] c = frm.Controls.Find(Name, true);
            if (c.Length > 0)
                return c[0];
            else
            {
                foreach(ToolStripMenuItem control in frm.main_menu.Items)
                {
                    if (control.Name == Name)
                    {
                        return control;
                    }
                }

                return null;
            }

        }

        public void Test()
        {
            // Shows how many top-level controls the main form has.
            MessageBox.Show(frm.Controls.Count.ToString());
        }
    }
}
