using System;
using System.IO;
using System.Reflection;

namespace DorvaVik.Plugins
{
    /// <summary>
    /// Builds an add-on by loading its library from disk and creating one IPlugin from it.
    /// </summary>
    public class PluginFactory
    {
        public static IPlugin CreatePlugin(string PluginName)
        {
            // Path is the program folder plus a Plugins subfolder; a missing file throws here.
            Assembly LoadedAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", PluginName));
            IPlugin ReturnedPlugin = null;

            foreach (Type Tp in LoadedAssembly.GetTypes())
            {
                // Only types whose full name begins with this namespace are tried; the first one
                // that can be created wins.
                if (Tp.ToString().IndexOf("DorvaVik.Plugins") == 0)
                {
                    try
                    {
                        // A cast or constructor failure is swallowed so the loop goes on to the
                        // next type.
                        ReturnedPlugin = (IPlugin)Activator.CreateInstance(Tp);
                        break;
                    }
                    catch
                    {
                    }
                }
            }
            // Null when no matching type could be created.
            return ReturnedPlugin;
        }
    }
}
