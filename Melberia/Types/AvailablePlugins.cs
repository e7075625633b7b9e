/*
 * Typed list of loaded plugins, each entry pairing a plugin instance with the path of the assembly
 * it came from.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using PluginInterface;

namespace Melberia.Types
{
    public class AvailablePlugins : CollectionBase
    {
        public void Add(AvailablePlugin pluginToAdd)
        {
            this.List.Add(pluginToAdd);
        }

        public void Remove(AvailablePlugin pluginToRemove)
        {
            this.List.Remove(pluginToRemove);
        }

        /// <summary>
        /// Returns the first plugin whose name or assembly path equals the argument exactly, case
        /// included, or null if none does.
        /// </summary>
        public AvailablePlugin Find(string pluginNameOrPath)
        {
            AvailablePlugin returnPlugin = null;
            foreach (AvailablePlugin SearchPlugin in List)    
            {
                if (SearchPlugin.Instance.PlugName.Equals(pluginNameOrPath) || SearchPlugin.AssemblyPath.Equals(pluginNameOrPath))
                {
                    returnPlugin = SearchPlugin;
                    break;
                }
            }
            return returnPlugin;
        }
    }
}
