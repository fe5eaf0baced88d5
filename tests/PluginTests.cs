using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DorvaVik.Plugins;
using Xunit;

public class PluginTests
{
    /// <summary>
    /// Arguments are key, value pairs, so an odd count throws on the last pairs[i + 1]; a repeated
    /// key keeps its later value.
    /// </summary>
    static Hashtable Record(params string[] pairs)
    {
        Hashtable ht = new Hashtable();
        for (int i = 0; i < pairs.Length; i += 2)
        {
            ht[pairs[i]] = pairs[i + 1];
        }
        return ht;
    }

    [Fact]
    public void DemoPageCallReportsUrlTypeEncodingAndSourceInOrder()
    {
        IPlugin plugin = PluginFactory.CreatePlugin("Demo.dll");

        string report = plugin.Run("<p>正文</p>", "http://localhost/1.html", PageType.Content, Encoding.UTF8, new CookieCollection());

        // The encoding line is built by concatenating the Encoding object, so it follows the
        // object's string form rather than a fixed name.
        Assert.Equal("这个结果是单页面测试,后边的数据为程序接收到的数据:\r\n\r\n"
            + "当前的页面网址为:http://localhost/1.html\r\n"
            + "当前的页面类型为:Content\r\n"
            + "当前的网页编码为:" + Encoding.UTF8 + "\r\n"
            + "当前网页的代码为:<p>正文</p>\r\n", report);
    }

    [Fact]
    public void DemoRecordCallPrefixesTitleAndContentOnly()
    {
        IPlugin plugin = PluginFactory.CreatePlugin("Demo.dll");

        Hashtable ht = plugin.Run(Record("标题", "新闻", "内容", "正文", "作者", "某人"), "http://localhost/1.html", Encoding.UTF8, new CookieCollection());

        // The title prefix holds a random number, so it is matched by pattern and only its range,
        // 0 to 9999, is checked.
        Match title = Regex.Match((string)ht["标题"], "^随机数字:([0-9]+)新闻$");
        Assert.True(title.Success, (string)ht["标题"]);
        Assert.InRange(int.Parse(title.Groups[1].Value), 0, 9999);
        Assert.Equal("给内容加个前缀:\r\n正文", ht["内容"]);
        Assert.Equal("某人", ht["作者"]);

        Hashtable other = plugin.Run(Record("作者", "某人"), "http://localhost/1.html", Encoding.UTF8, new CookieCollection());
        // A record without title or content comes back with no keys added.
        Assert.Single(other);
    }

    [Fact]
    public void TestPluginPageCallPrefixesSource()
    {
        IPlugin plugin = PluginFactory.CreatePlugin("CalleTecPlugins.dll");

        Assert.Equal("TESTPlugin", plugin.GetType().Name);
        Assert.Equal("我测试的abc", plugin.Run("abc", "http://localhost/1.html", PageType.List, Encoding.UTF8, new CookieCollection()));
        // A null source yields the prefix alone.
        Assert.Equal("我测试的", plugin.Run(null, "http://localhost/1.html", PageType.List, Encoding.UTF8, new CookieCollection()));
    }

    [Fact]
    public void TestPluginRecordCallReplacesOnlyAPresentTitle()
    {
        IPlugin plugin = PluginFactory.CreatePlugin("CalleTecPlugins.dll");

        Hashtable ht = plugin.Run(Record("标题", "新闻", "内容", "正文"), "http://localhost/1.html", Encoding.UTF8, new CookieCollection());
        Assert.Equal("这里是插件标题", ht["标题"]);
        Assert.Equal("正文", ht["内容"]);

        Assert.False(plugin.Run(Record("内容", "正文"), "http://localhost/1.html", Encoding.UTF8, new CookieCollection()).ContainsKey("标题"));
        // A title present with a null value stays null rather than being replaced.
        Assert.Null(plugin.Run(Record("标题", null), "http://localhost/1.html", Encoding.UTF8, new CookieCollection())["标题"]);
    }

    [Fact]
    public void FactoryGivesNullForALibraryWithoutAPluginAndThrowsForAMissingFile()
    {
        // The contract library beside the program holds types of the plug-in namespace, none of them a plug-in.
        Assert.Null(PluginFactory.CreatePlugin("../DorvaVikPlugins.dll"));
        // A missing file throws, unlike a library without a plug-in, which gives null.
        Assert.Throws<FileNotFoundException>(() => PluginFactory.CreatePlugin("Missing.dll"));
    }
}
