using PluginInterface;

namespace Melberia.Types
{
    /// <summary>
    /// One loaded plugin: the file it came from and its running instance.
    /// </summary>
    public class AvailablePlugin
    {
        private IPlugin myInstance = null;
        private string myAssemblyPath = "";

        public IPlugin Instance
        {
            get { return myInstance; }
            set { myInstance = value; }
        }

        public string AssemblyPath
        {
            get { return myAssemblyPath; }
            set { myAssemblyPath = value; }
        }
    }
}
