using System;
using System.Collections;

namespace PluginInterface
{
    /// <summary>
    /// What the program calls on a plugin found in its Plugins folder.
    /// </summary>
    public interface IPlugin
    {
        IPluginHost Host { get; set; }
        string PlugName { get; }
        string Description { get; }
        string Author { get; }
        string Version { get; }
        void Initialize();
        void Dispose();
    }

    /// <summary>
    /// What a plugin calls on the program that loaded it.
    /// </summary>
    public interface IPluginHost
    {
        object ReturnObject(string Name);
        void Cleanup();
        void CreateNode(int x, int y, int ID, string Name, string Type, string[] portsIN, string portsOUT);
        void ConnectNodes(string source, string target, string name);
        void UlozUzly();
        string GetModelName();
        void SetStateInputs(int inputs, int outputs);
        ArrayList GetFunctions();
        ArrayList GetFunctionsContent();
        void SetFunctionsContent(ArrayList functions);
        bool GetChanged();
        void SetChanged(bool changed);
    }

    /// <summary>
    /// One node as UlozUzly writes it to obvod_tmp.z5.
    /// </summary>
    [Serializable]
    public class SavedNode
    {
        public string Name;
        public string Type;
        public int X;
        public int Y;
    }

    /// <summary>
    /// One wire as UlozUzly writes it to arc_tmp.z5; StartNode and EndNode are node names.
    /// </summary>
    [Serializable]
    public class SavedCon
    {
        public string Name;
        public string StartNode;
        public string EndNode;
    }
}
