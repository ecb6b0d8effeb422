/*
 * Builds the main window directly and chooses logged-in or trial mode through UserHelper.Random.
 * It then runs the query handler and reads the result list back as rows of cell texts in column
 * order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SeoSystem.Tests
{
    [Collection("TestRun")]
    public class MainWindowTests
    {
        static string[][] Rows(Form main)
        {
            return Ui.Field<ListView>(main, "listView1").Items.Cast<ListViewItem>()
                .Select(row => row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray()).ToArray();
        }

        [Fact]
        public void QueryFillsRowsForTheSiteAndThePartner()
        {
            UserHelper.Random = "logged in";
            using (Form main = new global::SeoSystem.SeoSystem())
            {
                // A site of only whitespace is rejected.
                Assert.Equal(new[] { "请输入网址" }, Ui.Submit(main, "btnQuery_Click", "txtSite", " ", "txtPartner", "www.seotool.com"));
                Assert.Empty(Ui.Submit(main, "btnQuery_Click", "txtSite", "http://www.kulian.com", "txtPartner", "www.seotool.com"));
                Assert.Equal(new[]
                {
                    new[] { "www.kulian.com", "4", "友情链接,交换链接,链接交易", "2", "2013-05-12", "1", "2", "1", "友情链接:1 交换链接:1 链接交易:1", "SEO工具网" },
                    new[] { "www.seotool.com", "2", "SEO,关键词排名,网站收录", "2", "2012-11-20", "1", "2", "1", "SEO:1 关键词排名:1 网站收录:1", "友情链接交换" },
                }, Rows(main));
            }
        }

        [Fact]
        public void TrialQueriesOnlyTheOwnSiteAndNeedsTheConnection()
        {
            // In trial mode the partner is ignored: there is a single row, and its last cell is
            // "--".
            UserHelper.Random = "";
            using (Form main = new global::SeoSystem.SeoSystem())
            {
                Assert.Empty(Ui.Submit(main, "btnQuery_Click", "txtSite", "www.linkbao.net", "txtPartner", "www.kulian.com"));
                Assert.Equal(new[] { new[] { "www.linkbao.net", "3", "链接交易,友情链接", "1", "2011-6-30", "1", "1", "1", "链接交易:2 友情链接:3", "--" } }, Rows(main));

                string proxy = Environment.GetEnvironmentVariable("http_proxy");
                // A proxy on an unreachable local port makes the next query fail. The second click
                // reuses the site already typed. The original proxy value is put back even if the
                // assertion fails.
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
                try
                {
                    Assert.Equal(new[] { "网络未连接，请检查网络！" }, Ui.Click(main, "btnQuery_Click"));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("http_proxy", proxy);
                }
            }
        }
    }
}
