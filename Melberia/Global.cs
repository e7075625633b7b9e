/*
 * Holds the single plugin host shared across the application.
 */
namespace Melberia
{
    class Global
    {
        public static PluginFunctions Plugins = new PluginFunctions();
    }
}
