/*
 * Gathers SEO figures for a website by downloading pages from a site-lookup service, a search
 * engine, a link checker and the site itself, then pulling values out of the HTML with regular
 * expressions. Lookup-service pages come through GetHttpWebRequest, and search and site pages
 * through the two GetHTMLContent overloads. Every fetch catches all exceptions and returns "", so
 * a parsing method given an empty page falls through to its default such as "", "0", "-" or "无".
 * GetBrKeyword also writes the shared keywordstring field, so callers read that field only after
 * calling it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Runtime.InteropServices;

namespace SeoTools
{
    /// <summary>
    /// Holds no state beyond the public lists and strings below; every instance method builds its
    /// own request, so calls for different sites do not interfere except through keywordstring and
    /// keywordArray.
    /// </summary>
    class SeoAction
    {
        /// <summary>
        /// Windows API call that reports whether the machine has a configured connection; it writes
        /// connection flags back through the ref argument.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private extern static bool InternetGetConnectedState(ref ConnectionState lpdwFlags, int dwReserved);
        /// <summary>
        /// Bit-flag values that the API may combine in lpdwFlags; here the enum only types that ref
        /// argument.
        /// </summary>
        private enum ConnectionState
        {
            INTERNET_CONNECTION_MODEM = 1,
            INTERNET_CONNECTION_LAN = 2,
            INTERNET_CONNECTION_PROXY = 4,
            INTERNET_RAS_INSTALLED = 16,
            INTERNET_CONNECTION_OFFLINE = 32,
            INTERNET_CONNECTION_CONFIGURED = 64,
        }

        /// <summary>
        /// 加Http：//
        /// </summary>
        /// <param name="website"></param>
        /// <returns></returns>
        public string Addhttp(string website)
        {
            if (website.IndexOf("http://") < 0 && website.IndexOf("https://") < 0)
            {
                website = "http://" + website;
            }
            return website;
        }
        /// <summary>
        /// 去Http://
        /// </summary>
        /// <param name="website"></param>
        /// <returns></returns>
        public string RemoveHttp(string website)
        {
            string newdomein = "";
            if (website.StartsWith("http://"))
            {
                newdomein = website.Substring(7);
                return newdomein;
            }
            else
            {
                newdomein = website;
                return newdomein;
            }
        }
        /// <summary>
        /// 百度权重与前四关键词
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string[] GetBrKey(string url)
        {
            // Index 0 receives the weight digit and index 1 the keyword cell; either stays null
            // when its pattern finds nothing.
            string[] StrKs = new string[2];//存储权重和关键词字符
            string strHtmlCde = "";
            strHtmlCde = GetHttpWebRequest("http://seo.chinaz.com/?host=" + RemoveHttp(url));
            // The lookbehind takes the single digit right after the weight image path; because the
            // loop overwrites, the last such image on the page decides the result.
            Regex regExpr1 = new Regex(@"(?<=/template/default/images/baiduapp/)\d{1}");
            MatchCollection matCols1 = regExpr1.Matches(strHtmlCde);
            foreach (Match mat2 in matCols1)
            {
                StrKs[0] = mat2.ToString();
            }
            keywordArray.Clear();
            if (StrKs[0] != "")
            {
                // Since . does not cross line breaks, each match stays within one line, but the
                // greedy .* runs to the last </td> on that line.
                Regex regExpr3 = new Regex("(?<=padding-left:10px;\">).*(?=</td>)");
                MatchCollection matCols4 = regExpr3.Matches(strHtmlCde);
                if (matCols4.Count >= 2)
                {
                    // Index 1 is the second matching cell, the one that holds the keywords; with
                    // fewer than two cells this entry stays null.
                    StrKs[1] = matCols4[1].ToString();
                
                }

            }
            return StrKs;
        }
        /// <summary>
        /// 百度权重
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GetBrKeyword(string url)
        {
            // Works like GetBrKey, but returns only the weight and leaves the keyword text in the
            // shared keywordstring field.
            string strHtmlCde = "", StrKeys = "";
            strHtmlCde = GetHttpWebRequest("http://seo.chinaz.com/?host=" + RemoveHttp(url));
            Regex regExpr1 = new Regex(@"(?<=/template/default/images/baiduapp/)\d{1}");
            MatchCollection matCols1 = regExpr1.Matches(strHtmlCde);
            foreach (Match mat2 in matCols1)
            {
                StrKeys = mat2.ToString();
            }
            keywordArray.Clear();
            // Reset before parsing, so a failed lookup leaves keywordstring empty instead of
            // holding the previous site's keywords.
            keywordstring = "";
            // StrKeys starts as "", so the keyword step runs only when a weight digit was found.
            if (StrKeys != "")
            {
                Regex regExpr3 = new Regex("(?<=padding-left:10px;\">).*(?=</td>)");
                MatchCollection matCols4 = regExpr3.Matches(strHtmlCde);
                if (matCols4.Count >= 2)
                {
                    keywordstring = matCols4[1].ToString();
                }

            }
            return StrKeys;
        }
        /// <summary>
        /// 百度权重
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GetBr(string url)
        {
            // Returns just the weight digit, or "" when the page has no weight image or the
            // request failed.
            string strHtml = "", StrKeys = "";
            strHtml = GetHttpWebRequest("http://seo.chinaz.com/?host=" + RemoveHttp(url));
            Regex regExpr1 = new Regex(@"(?<=/template/default/images/baiduapp/)\d{1}");
            MatchCollection matCols1 = regExpr1.Matches(strHtml);
            foreach (Match mat2 in matCols1)
            {
                StrKeys = mat2.ToString();
            }
            return StrKeys;
        }

        /// <summary>
        /// 获得站点首次收录日期
        /// </summary>
        /// <param name="url">站点域名</param>
        /// <returns>站点收录日期</returns>
        public string SnapshotDate(string url)
        {
            string StrHTML = "";
            ArrayList riqilist = new ArrayList();
            StrHTML = GetHTMLContent("http://www.baidu.com/s?wd=http%3A%2F%2F" + RemoveHttp(url), "utf-8");
            // Matches either the not-found phrase or a date such as "2012-3-15", with one- or
            // two-digit month and day; only the first match in page order is used.
            Regex regExpr1 = new Regex(@"没有找到该URL|[12][09][019][0-9]-[0-9]?[0-9]-[0-9]?[0-9]");
            MatchCollection matCols1 = regExpr1.Matches(StrHTML);
            foreach (Match mat1 in matCols1)
            {
                riqilist.Add(mat1.ToString());
            }
            if (riqilist.Count != 0)
            {
                if (riqilist[0].ToString() != "没有找到该URL")
                {
                    return riqilist[0].ToString();
                }
                else return "无";
            }
            else return "无";
        }

        /// <summary>
        /// 获得站点收录量
        /// </summary>
        /// <param name="url">站点域名</param>
        /// <returns>站内的网页收录量</returns>
        public string Shoulu(string url)
        {
            string strHtml = "";
            string strShoulu = "";
            strHtml = GetHTMLContent("http://www.baidu.com/s?wd=site%3A" + RemoveHttp(url), "utf-8");
            // Takes the digits and commas after the result-count phrase, e.g. "1,234,567"; the
            // last match wins, the error phrase maps to "0", and no match returns "".
            Regex regExpr1 = new Regex(@"检查输入是否正确|(?<=找到相关结果数)(\d+,?)*");
            MatchCollection matCols = regExpr1.Matches(strHtml);
            foreach (Match mat in matCols)
            {
                strShoulu = mat.ToString();
            }
            if (strShoulu.ToString() == "检查输入是否正确") return "0";
            else
                return strShoulu;
        }

        public ArrayList websitelist = new ArrayList();

        /// <summary>
        /// 获得站点关键词
        /// </summary>
        /// <param name="website">域名</param>
        /// <returns>集合列表</returns>
        public ArrayList Keywords(string website)
        {
            string strHtml = "";
            ArrayList list1 = new ArrayList();
            string keywordText = "";
            // Uses the same second cell as GetBrKey and splits it into single keywords.
            strHtml = GetHttpWebRequest("http://seo.chinaz.com/?host=" + RemoveHttp(website));
            Regex regExpr1 = new Regex("(?<=padding-left:10px;\">).*(?=</td>)");
            MatchCollection matCols1 = regExpr1.Matches(strHtml);
           
            try
            {
                // Indexing past the end of the match collection throws; with fewer than two cells
                // the catch returns an empty list.
                for (int i = 0; i < 2; i++)
                {
                    keywordText = matCols1[i].ToString();
                }
            }
            catch (Exception) { return new ArrayList(); }
            keywordText = keywordText.Replace("\"", "");
            keywordText = keywordText.Replace("'", "");
            // Splits on ASCII and full-width separators, so "seo,工具 站长" gives three entries;
            // adjacent separators leave empty strings in the list.
            string[] split = keywordText.Split(new Char[] { ',', '|', '、', '_', '，', ' ' });
            for (int i = 0; i < split.Length; i++)
            {
                list1.Add(split[i]);
            }
            return list1;
        }
        public ArrayList keywordlist = new ArrayList();
        public ArrayList websiteArray = new ArrayList();
        /// <summary>
        /// Cleared by GetBrKey and GetBrKeyword; nothing in this class adds items to it.
        /// </summary>
        public ArrayList keywordArray = new ArrayList();
        /// <summary>
        /// Written only by GetBrKeyword, so it holds keywords for the last site passed to that
        /// method.
        /// </summary>
        public string keywordstring = "";
        /// <summary>
        /// 获得第一个关键词
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string KeywordString(string url)
        {
            string strHTml = "";
            string keyword = "";
            // Same lookup and cell as Keywords, but returns the raw text without splitting it.
            strHTml = GetHttpWebRequest("http://seo.chinaz.com/?host=" + RemoveHttp(url));
            Regex regExpr1 = new Regex("(?<=padding-left:10px;\">).*(?=</td>)");
            MatchCollection matCols1 = regExpr1.Matches(strHTml);
           
             try
            {
                // The loop leaves the second matched cell in keyword. With fewer than two cells
                // the indexer throws and "/" is returned.
                for (int i = 0; i < 2; i++)
                {
                    keyword = matCols1[i].ToString();
                
                }
                 return keyword;
            }
             catch (Exception) { return "/"; }
        }
        /// <summary>
        /// 获得站点排名
        /// </summary>
        /// <param name="word">关键词</param>
        /// <param name="ws">域名</param>
        /// <returns>关键词网站搜索排名</returns>
        public static string KeyNumber(string word, string ws)
        {
            #region
            string strHtml = "";
            int nABC = 0;
            string strCNKey = "";
            // Escapes the keyword and asks for 100 results on one page, so positions can run from
            // 1 to about 100.
            strHtml = GetHTMLContent("http://www.baidu.com/s?wd=" + Uri.EscapeDataString(word) + "&rn=100", "utf-8");

            // Each lookbehind alternative is a marker placed before a result's displayed address;
            // the lazy part stops at the first 2–3 word characters or ">" followed by "/", which
            // captures the host.
            Regex regExpr1 = new Regex(@"(?<=(class=""g"">|class=""c-showurl"">|#008000"">|op_url3_showurl_url"" >)).*?(\w{2,3}|>)(?=/)");
            MatchCollection matCols2 = regExpr1.Matches(strHtml);
            foreach (Match mat2 in matCols2)
            {
                strCNKey = mat2.ToString();
                nABC++;

                strCNKey = strCNKey.Replace("<b>", "");
                strCNKey = strCNKey.Replace("</b>", "");
                if (strCNKey == ws) return nABC.ToString();

            }
            #endregion

            return "0";
        }

        /// <summary>
        /// 获得网站友情链接数量
        /// </summary>
        /// <param name="url">域名</param>
        /// <returns>友情链接数量</returns>
        public string LinkNum(string url)
        {
            int index = 0;
            System.Text.StringBuilder webContent = new System.Text.StringBuilder();
            // Uses the overload that guesses the page encoding, because the site's charset is not
            // known beforehand.
            webContent.Append(GetHTMLContent(Addhttp(url)));
            Regex reBegin = new Regex(@"(?<group>[\s\S]*?(?=友情链接))");
            // The lazy group reaches up to the first friend-links phrase. If the phrase is missing
            // there is no match, the group is "", nothing is removed, and links on the whole page
            // are counted.
            string groupbegin = reBegin.Match(webContent.ToString()).Groups["group"].Value;
            webContent.Remove(0, groupbegin.Length);//删除匹配begin前的字符串
            Regex re = new Regex(@"<a(\s*)href\s*=\s*[""'](\s*)http://(((\w+(-\w+)?)\.){2,3}(com(\.cn)?|cn|net|cc|org|gov|edu|info|biz|pro|sh|mil))(\s*)/?\s*[""']", RegexOptions.IgnoreCase);
            MatchCollection mc = re.Matches(webContent.ToString());
            foreach (Match ma in mc)
            {
                index++;
            }
            return index.ToString();
        }

        /// <summary>
        /// 获得网站权重
        /// </summary>
        /// <param name="url">域名</param>
        /// <returns>网站权重</returns>
        public string Sites(string url)
        {
            string strHtml = "";
            int nABC = 0;
            string strContent = "";
            string juheurl = url + "/";
            strHtml = GetHTMLContent("http://www.baidu.com/s?wd=site%3A" + RemoveHttp(url), "utf-8");
            Regex regExpr1 = new Regex(@"(?<=class=""g"">).*?(?=&nbsp)");
            MatchCollection matCols = regExpr1.Matches(strHtml);
            foreach (Match mat in matCols)
            {
                strContent = mat.ToString();
                nABC++;
                // Returns the 1-based position of the site's own home page among the site:
                // results, or "-" when it is not listed.
                if (juheurl == strContent) return nABC.ToString();

            }
            return "-";
        }

        /// <summary>
        /// 获得点击最大的关键词
        /// </summary>
        /// <param name="url1"></param>
        /// <param name="url2"></param>
        /// <returns></returns>
        public string GetJcKey(string url1, string url2)
        {
            // "--" acts as a sentinel for "no target", and no request is made in that case.
            if (url2 != "--")
            {
                string StrDomain = "";
                StrDomain = GetHTMLContent("http://check.links.cn/checklink.asp?weburl=" + url1, "gb2312");
                // url2 becomes part of the pattern as given, so its dots match any character; the
                // first anchor text ending just before "</a><br>" plus url2 is returned.
                Regex regExpr1 = new Regex("(?<=>).*(?=</a><br>" + url2 + ")");
                MatchCollection matCols1 = regExpr1.Matches(StrDomain);
                if (matCols1.Count != 0)
                    return matCols1[0].ToString();
                else return "--";
            }
            else
                return "--";
        }

        public static string SiteWeb(string ws)
        {
            ws = ws.Replace("www.", "");
            string strContent = "";
            string strHtml = "";
            int szABC = 0;
            strHtml = GetHTMLContent("http://www.baidu.com/s?wd=site:" + ws + "&rn=100", "utf-8");
            Regex regExpr1 = new Regex(@"(?<=class=""g"">).*?(?=" + ws + ")");
            MatchCollection matCols = regExpr1.Matches(strHtml);
            foreach (Match mat in matCols)
            {
                strContent = mat.ToString();
                if (strContent != "www." && strContent != "")
                {
                    szABC++;
                }
            }
            return szABC.ToString();
        }
        private string CmdPing(string strIp)
        {
            // Only letters, digits, dots, hyphens and colons may reach the command line that is
            // built below.
            if (strIp == null || !Regex.IsMatch(strIp, @"^[A-Za-z0-9.\-:]*$"))
                return "无法连接";
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            //可能接受来自调用程序的输入信息
            p.StartInfo.UseShellExecute = false;
            //重定向输出
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            //设置不显示窗口
            p.StartInfo.CreateNoWindow = true;
            //启动
            p.Start();
            p.StandardInput.WriteLine("ping -n 1 " + strIp);
            // "exit" ends the shell, which closes its output; without it ReadToEnd below would
            // wait forever.
            p.StandardInput.WriteLine("exit");
            string result="";
            //从输出流取得命令执行结果
            string strRst = p.StandardOutput.ReadToEnd();

            // A single echo counts as connected only when the summary shows no loss, in either the
            // English or the Chinese output text.
            if (strRst.IndexOf("(0% loss)") != -1 || strRst.IndexOf("(0% 丢失)") != -1)
                result = "连接";
                else  
                result="无法连接";
            
            
            
            p.Close();

            return result;
        }
        public static bool IsGarbled(string txt)
        {
            byte[] byt = System.Text.Encoding.UTF8.GetBytes(txt);
            for (int i = 0; i < byt.Length; i++)
            {
                // Keeps i+2 inside the array; the method returns true at the first run of bytes
                // 239, 191, 189.
                if (i <= byt.Length - 3)
                    if (byt[i] == 239 && byt[i + 1] == 191 && byt[i + 2] == 189)
                    {
                        return true;
                    }
            }
            return false;

        }
        /// <summary>
        /// 获得网页内容
        /// </summary>
        /// <param name="url">网址</param>
        /// <returns>返回网页内容</returns>
        public static string GetHTMLContent(string url)
        {
            string str = "";
            string unicodeBM = "";
            try
            {
               System.Net.WebClient MyWebClient = new System.Net.WebClient();
                MyWebClient.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置用于对向 Internet 资源的请求进行身份验证的网络凭据
                Byte[] pageData = MyWebClient.DownloadData(url);//从指定网站下载数据
                // The same bytes are decoded both ways up front, and the checks below choose which
                // text to return.
                unicodeBM = System.Text.Encoding.GetEncoding("gb2312").GetString(pageData);
                str = System.Text.Encoding.GetEncoding("utf-8").GetString(pageData);

                #region 检测工作
                // A missing Content-Type header gives null, which throws here, so the method
                // returns "". The test is case-sensitive: "charset=UTF-8" matches neither branch
                // and falls through to the meta check.
                string headers = MyWebClient.ResponseHeaders.Get("Content-Type");//检测网页头是否有编码
                if (headers.Contains("utf-8"))
                    return str;
                else if (headers.Contains("gb2312"))
                    return unicodeBM;
                // Group 2 is the charset value before a double quote, e.g. charset=gb2312" gives
                // "gb2312"; the comparisons below are exact and lowercase.
                Match match = System.Text.RegularExpressions.Regex.Match(str, "<meta([^<]*)charset=([^<\"]*)\"", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                string c = match.Groups[2].Value;
                if (c == "gb2312")
                    return unicodeBM;
                else if (c == "utf-8")
                    return str;

                // Falls back to the gb2312 text only when the UTF-8 decoding contains the sequence
                // that IsGarbled looks for.
                if (!SeoAction.IsGarbled(str))
                    return str;
                else
                    return unicodeBM;
                #endregion
            }
            catch (Exception) { return ""; }

        }
        /// <summary>
        /// 获得网页内容
        /// </summary>
        /// <param name="url">网址</param>
        /// <param name="unicode">编码</param>
        /// <returns>返回网页内容</returns>
        public static string GetHTMLContent(string url, string unicode)
        {
            string str = "";
            try
            {
               System.Net.WebClient MyWebClient = new System.Net.WebClient();                
                MyWebClient.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置用于对向 Internet 资源的请求进行身份验证的网络凭据
                Uri testUri = new Uri(url);
                // A new GUID in the query makes every request URL distinct.
                testUri = CreateUniqueUri(testUri);//构造随机url
                Byte[] pageData = MyWebClient.DownloadData(testUri);//从指定网站下载数据
                // Only "gb2312" and "utf-8" are recognised; any other name returns "" even after a
                // successful download.
                if (unicode == "gb2312") str = System.Text.Encoding.GetEncoding("gb2312").GetString(pageData);
                if (unicode == "utf-8") 
                    
                    
                    str = System.Text.Encoding.GetEncoding("utf-8").GetString(pageData);
                return str;
            }
            catch (Exception) { return ""; }
        }

        /// <summary>
        /// GetHtml only ever appends to it, so the text of pages loaded one after another piles up.
        /// </summary>
        private string strHtml = "";
        private void GetHtml(string url)
        {
            System.Windows.Forms.WebBrowser webBrowser1 = new System.Windows.Forms.WebBrowser();
            webBrowser1.ScriptErrorsSuppressed = true;
            // The handler runs only when the browser raises DocumentCompleted, which needs a
            // message loop on this thread; GetHtml itself returns before any HTML arrives.
            webBrowser1.DocumentCompleted += delegate(object o, WebBrowserDocumentCompletedEventArgs eWb)
            {
                // Frames raise DocumentCompleted too; waiting for Complete appends the body once
                // the whole page has loaded.
                if (webBrowser1.ReadyState == WebBrowserReadyState.Complete)
                {
                    strHtml += webBrowser1.Document.Body.InnerHtml;
                }
            };
            webBrowser1.Navigate(url);
        }
        private string GetHttpWebRequest(string url)
        {
            try
            {
                Uri httpURL = new Uri(url);
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(httpURL);
                //覆盖User-Agent
                httpReq.UserAgent = "User-Agent:Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705";
                httpReq.Accept = "*/*";
                httpReq.KeepAlive = true;
                httpReq.Headers.Add("Accept-Language", "zh-cn,en-us;q=0.5");
                // Five-second timeout; a timeout throws and ends in the catch that returns "".
                httpReq.Timeout = 5 * 1000;
                using (HttpWebResponse MyHttpWebResponse = (HttpWebResponse)httpReq.GetResponse())
                {
                    Stream getRes = MyHttpWebResponse.GetResponseStream();
                    // The body is always read as UTF-8, whatever charset the server sends.
                    StreamReader lsSR = new StreamReader(getRes, Encoding.GetEncoding("utf-8"));
                    string strHTML = lsSR.ReadToEnd();
                    lsSR.Close();
                    getRes.Close();
                    MyHttpWebResponse.Close();
                    return strHTML;
                }
            }
            catch
            {
                return "";
            }
        }
        private static Uri CreateUniqueUri(Uri uri)
        {
           UriBuilder uriBuilder = new UriBuilder(uri);
            string s = Guid.NewGuid().ToString();
            // UriBuilder.Query includes the leading "?", which Substring(1) drops before
            // appending: "?wd=x&rn=100" becomes "?wd=x&rn=100&<guid>". Length 1 means only "?" was
            // present, so that case is treated as empty.
            if (uriBuilder.Query.Length > 1)
            {
                uriBuilder.Query = uriBuilder.Query.Substring(1) + "&" + s;
            }
            else
            {
                uriBuilder.Query = s;
            }
            return uriBuilder.Uri;
        }
       

        public static bool IsConnectedToInternet()
        {
            // The starting value does not matter because the API overwrites it; the flags it
            // writes back are then ignored, and only the bool result is returned.
            ConnectionState i = ConnectionState.INTERNET_CONNECTION_CONFIGURED;//可以为任意枚举成员
            bool IsConnectedToNet = InternetGetConnectedState(ref i, 0);
            return IsConnectedToNet;
        }
    }
}
