using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace DorvaVik.Plugins
{
    /// <summary>
    /// PageType 页面类型
    /// </summary>
    public enum PageType
    {
        /// <summary>
        /// 文章列表
        /// </summary>
        List,
        /// <summary>
        /// 分页
        /// </summary>
        Pages,
        /// <summary>
        /// 文章内容
        /// </summary>
        Content,
        /// <summary>
        /// 保存之前
        /// </summary>
        Save
    };

    
    /// <summary>
    /// IPlugin Interface
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// 方法一 ：全站采集
        /// </summary>
        /// <param name="ht">采集配置</param>
        /// <param name="pageurl">当前采集URL</param>
        /// <param name="encoding">字符集编码</param>
        /// <param name="cookies">cookies</param>
        /// <returns>保存配置</returns>
        Hashtable Run(Hashtable ht, string pageurl, Encoding encoding, CookieCollection cookies);

        
        /// <summary>
        /// 方法二 3段采集（文章列表页 分页 文章内容页）
        /// </summary>
        /// <param name="str">采集数据</param>
        /// <param name="pageurl">当前采集URL</param>
        /// <param name="pagetype">页面类型（文章列表页 分页 文章内容页）</param>
        /// <param name="encoding">页面字符集</param>
        /// <param name="cookies">cookies</param>
        /// <returns>处理后的数据</returns>
        string Run(String str, string pageurl, PageType pagetype, Encoding encoding, CookieCollection cookies);
    }

    
    /// <summary>
    /// Carries a text message from an add-on to whoever handles the event.
    /// </summary>
    public class PluginEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and readonly after that.
        /// </summary>
        public readonly string Message;
        public PluginEventArgs(string message)
        {
            Message = message;
        }
    }

    
    /// <summary>
    /// Signature for events raised with a PluginEventArgs.
    /// </summary>
    public delegate void PluginEventHanlder(object sender, PluginEventArgs e);
}
