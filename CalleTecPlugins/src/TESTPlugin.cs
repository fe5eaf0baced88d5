/*
 * Implements both plugin hooks as fixed test transforms: one prefixes the input string, the other
 * replaces an existing title entry.
 */
using DorvaVik.Plugins;
using System.Collections;
using System.Net;
using System.Text;

namespace DorvaVik.Plugins
{
    public class TESTPlugin : IPlugin
    {
        public string Run(string str, string pageurl, PageType pagetype, Encoding encoding, CookieCollection cookies)
        {
            return "我测试的" + str;
        }

        public Hashtable Run(Hashtable ht, string pageurl, Encoding encoding, CookieCollection cookies)
        {
            // A missing or null entry is left unset, and the same table is returned.
            if (ht["标题"] != null)
            {
                ht["标题"] = "这里是插件标题";
            }
            return ht;
        }
    }
}
