using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Melberia;

namespace Tests
{
    /// <summary>
    /// The program as its users start it: Program.Main on its own UI thread, in the folder that
    /// holds Melberia.exe, Plugins/ and sis_bds.exe. Every test works on this one window.
    /// </summary>
    static class App
    {
        public static frmMain Form;
        public static string Dir = AppDomain.CurrentDomain.BaseDirectory;

        static App()
        {
            Environment.CurrentDirectory = Dir;
            Start(false);
        }

        /// <summary>
        /// Runs frmMain the way Program.Main does, on a new UI thread, and waits until it is shown,
        /// that is until frmMain_Load has loaded the plugins. again: a new start after the window
        /// was closed, with a new plugin host as a new process would have.
        /// </summary>
        public static void Start(bool again)
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            frmMain form = null;
            Thread ui = new Thread(() =>
            {
                form = new frmMain();
                if (again)
                    typeof(frmMain).Assembly.GetType("Melberia.Global").GetField("Plugins").SetValue(null, new PluginFunctions());
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            shown.WaitOne();
            Form = form;
        }

        public static void Do(Action action)
        {
            Form.Invoke(action);
        }

        public static T Do<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static T Get<T>(string name)
        {
            return (T)Field(Form, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
        }

        /// <summary>
        /// Runs a job on the UI thread while a timer answers its dialogs: each file dialog gets the
        /// next of files, each message box is closed. Returns the messages shown.
        /// </summary>
        public static List<string> Answer(Action job, params string[] files)
        {
            List<string> said = new List<string>();
            Queue<string> names = new Queue<string>(files);
            Do(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            said.Add((string)Field(f, "msgbox_text"));
                            f.Close();
                        }
                        else if (f.GetType().Name == "DialogForm" && f.Visible && names.Count > 0)
                        {
                            List<Control> all = Controls(f);
                            all.Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = names.Dequeue();
                            all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                        }
                    }
                };
                timer.Start();
                try { job(); }
                finally { timer.Dispose(); }
            });
            return said;
        }

        static List<Control> Controls(Control parent)
        {
            List<Control> all = new List<Control>();
            foreach (Control c in parent.Controls)
            {
                all.Add(c);
                all.AddRange(Controls(c));
            }
            return all;
        }

        public static ToolStripMenuItem Item(string menu, string text)
        {
            return Get<ToolStripMenuItem>(menu).DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == text);
        }

        /// <summary>
        /// Calls a mouse handler of frmMain with the pointer put where its handlers take canvas
        /// point x, y from.
        /// </summary>
        public static void Mouse(string handler, object sender, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            Do(() =>
            {
                PictureBox canvas = Get<PictureBox>("pictureBox1");
                Cursor.Position = new System.Drawing.Point(x + Form.Location.X + canvas.Left + 5 + 89, y + Form.Location.Y + canvas.Top + 31 + 55);
                Call(Form, handler, sender ?? canvas, new MouseEventArgs(button, 1, x, y, 0));
            });
        }

        public static void ClickCanvas(int x, int y, MouseButtons button = MouseButtons.Left)
        {
            Mouse("pictureBox1_Click", null, x, y, button);
        }

        /// <summary>
        /// Places a node of the gate chosen by the "Typ objektu" item at canvas point x, y.
        /// </summary>
        public static Node Place(ToolStripMenuItem gate, int x, int y)
        {
            Do(() => { gate.PerformClick(); Get<ToolStripButton>("toolAddNode").PerformClick(); });
            ClickCanvas(x, y);
            return (Node)Form.Nodes[Form.Nodes.Count - 1];
        }

        public static void ClickPort(Node n, int port)
        {
            Do(() => Call(n.NodeObj.Controls[port - 1], "OnClick", EventArgs.Empty));
        }

        /// <summary>
        /// A wire from the output of a node to input port of another, by two port clicks.
        /// </summary>
        public static void Wire(Node from, Node to, int port)
        {
            ClickPort(from, from.PortCount);
            ClickPort(to, port);
        }

        public static string Temp(string name, string text = null)
        {
            string path = Path.Combine(Dir, name);
            File.Delete(path);
            if (text != null)
                File.WriteAllText(path, text);
            return path;
        }

        public static Form Window(string type)
        {
            return Do(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == type));
        }

        public static void New()
        {
            Do(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToArray())
                    f.Close();
                Form.Cleanup();
                Form.StartCon = false;
                Form.SetFunctionsContent(new System.Collections.ArrayList());
                Form.SetChanged(false);
            });
        }
    }
}
