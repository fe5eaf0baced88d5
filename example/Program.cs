// Does the collecting program's part: loads a plug-in from Plugins, runs its page call on standard input,
// then its record call on the name=value pairs.
// Usage: example <plug-in file> <page url> <page type> [name=value ...]
using System;
using System.Collections;
using System.Net;
using System.Text;
using DorvaVik.Plugins;

IPlugin plugin = PluginFactory.CreatePlugin(args[0]);
if (plugin == null)
{
    Console.Error.WriteLine(args[0] + " holds no plug-in");
    return 1;
}

PageType pageType = Enum.Parse<PageType>(args[2]);
Console.WriteLine(plugin.Run(Console.In.ReadToEnd(), args[1], pageType, Encoding.UTF8, new CookieCollection()));

Hashtable record = new Hashtable();
for (int i = 3; i < args.Length; i++)
{
    string[] pair = args[i].Split('=', 2);
    record[pair[0]] = pair.Length > 1 ? pair[1] : "";
}
foreach (DictionaryEntry entry in plugin.Run(record, args[1], Encoding.UTF8, new CookieCollection()))
{
    Console.WriteLine(entry.Key + " = " + entry.Value);
}
return 0;
