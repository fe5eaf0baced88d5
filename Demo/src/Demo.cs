using System;
using System.Collections;
using System.Text;
using System.Net;
namespace DorvaVik.Plugins
{
	/// <summary>
	/// 插件示例,实现插件接口
	/// 实现此接口是为了使此插件能正确被程序读取
	/// </summary>	
	public class Demo:IPlugin
	{	
		#region 获取一个页面的方法
		/// <summary>
		/// 操作单页面数据
		/// </summary>
		/// <param name="str">抓取到实际网页数据</param>
		/// <param name="pageurl">抓取到数据的网页地址</param>
		/// <param name="pagetype">抓取到数据的网页类型</param>
		/// <param name="encoding">抓取到数据的网页编码</param>
		/// <param name="cookies">抓取到数据的网页Cookies</param>
		/// <returns>处理后的数据</returns>
		public string Run(string str,string pageurl,PageType pagetype,Encoding encoding,CookieCollection cookies)
		{
			// The report is built by string concatenation in fixed order: url, type, encoding,
			// then full page source last.
			string result="这个结果是单页面测试,后边的数据为程序接收到的数据:\r\n\r\n";
			result+="当前的页面网址为:"+pageurl.ToString()+"\r\n";
			result+="当前的页面类型为:"+pagetype.ToString()+"\r\n";
			result+="当前的网页编码为:"+encoding.ToString()+"\r\n";			
			// Throws if str, pageurl or encoding is null.
			result+="当前网页的代码为:"+str.ToString()+"\r\n";			

		return result;
		}
		#endregion
		#region 操作单词条记录的方法
		/// <summary>
		/// 操作单词条记录
		/// </summary>
		/// <param name="ht">保存处理好的数据的哈希表,其Key与页面中的列名称一致</param>
		/// <param name="pageurl">抓取到数据的网页地址</param>
		/// <param name="encoding">抓取到数据的网页编码</param>
		/// <param name="cookies">抓取到数据的网页Cookies</param>
		/// <returns>处理后的数据</returns>
		public Hashtable Run(Hashtable ht,string pageurl,Encoding encoding,CookieCollection cookies)
		{
			// Missing keys are skipped; the same table is modified in place and returned.
			if(ht.ContainsKey("标题"))
			{
				// new Random().Next(10000) gives 0 to 9999 and is placed directly before the title
				// with no separator, so "News" may become "随机数字:42News". A new Random each call is
				// seeded from the clock, so close calls can repeat a number.
				ht["标题"]="随机数字:"+new Random().Next(10000).ToString()+ht["标题"];
			}
			if(ht.ContainsKey("内容"))
			{
				ht["内容"]="给内容加个前缀:\r\n"+ht["内容"];
			}
			return ht;
		}
		#endregion		
	}
}
