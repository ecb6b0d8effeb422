/*
 * Calls SeoAction's instance and static lookups against test hosts. For each lookup it checks the
 * value from a known host and the fallback from a host that does not resolve.
 */
using SeoTools;
using Xunit;

namespace SeoSystem.Tests
{
    [Collection("TestRun")]
    public class SeoActionTests
    {
        /// <summary>
        /// xUnit creates a new class instance for every test, so each test gets its own SeoAction
        /// and keywordstring starts fresh.
        /// </summary>
        SeoAction action = new SeoAction();

        [Fact]
        public void WeightAndKeywordsComeFromTheSeoPage()
        {
            Assert.Equal("2", action.GetBr("www.seotool.com"));
            Assert.Equal("2", action.GetBrKeyword("www.seotool.com"));
            // GetBrKeyword also stores the page keywords in keywordstring as a side effect.
            Assert.Equal("SEO,关键词排名,网站收录", action.keywordstring);
            Assert.Equal("SEO,关键词排名,网站收录", action.KeywordString("www.seotool.com"));

            // For an unknown host the pair is two nulls, both weight lookups give "", and
            // keywordstring is reset to "". KeywordString instead gives "/", and Keywords gives an
            // empty result.
            Assert.Equal(new string[] { null, null }, action.GetBrKey("www.nohost.example"));
            Assert.Equal("", action.GetBr("www.nohost.example"));
            Assert.Equal("", action.GetBrKeyword("www.nohost.example"));
            Assert.Equal("", action.keywordstring);
            Assert.Equal("/", action.KeywordString("www.nohost.example"));
            Assert.Empty(action.Keywords("www.nohost.example"));
        }

        [Fact]
        public void SearchGivesIndexedPagesSnapshotAndSubDomains()
        {
            Assert.Equal("3", action.Shoulu("kulian.com"));
            Assert.Equal("2014-3-8", action.SnapshotDate("www.kulian.com/news.html"));

            // The fallbacks differ by method: "0" for indexed pages and subdomain count, "无" for a
            // missing snapshot, "-" for Sites.
            Assert.Equal("0", action.Shoulu("www.nohost.example"));
            Assert.Equal("无", action.SnapshotDate("www.kulian.com/nothere.html"));
            Assert.Equal("-", action.Sites("www.nohost.example"));
            Assert.Equal("0", SeoAction.SiteWeb("www.nohost.example"));
        }

        [Fact]
        public void KeywordRankIsThePositionOfTheSite()
        {
            // The rank is the site's position in the results, here 3. It is "0" when the site is
            // absent or the word has no results.
            Assert.Equal("3", SeoAction.KeyNumber("链接交易", "m.linkbao.net"));
            Assert.Equal("0", SeoAction.KeyNumber("链接交易", "www.seotool.com"));
            Assert.Equal("0", SeoAction.KeyNumber("无此词", "www.kulian.com"));
        }

        [Fact]
        public void LinksAndAnchorsOfAPage()
        {
            // Gives the anchor text of the link from the first page to the second, and "--" when
            // that page has no such link.
            Assert.Equal("酷链网", action.GetJcKey("bbs.kulian.com", "www.kulian.com"));
            Assert.Equal("--", action.GetJcKey("www.kulian.com", "bbs.kulian.com"));
            Assert.Equal("0", action.LinkNum("www.nohost.example"));
        }

        [Fact]
        public void PageTextFollowsItsCharset()
        {
            Assert.Contains("链接宝专做链接交易", SeoAction.GetHTMLContent("http://www.linkbao.net/"));
            // Text counts as garbled when it contains the U+FFFD replacement character.
            Assert.True(SeoAction.IsGarbled("ab\uFFFD"));
            Assert.False(SeoAction.IsGarbled("ab"));
        }
    }
}
