/*
 * Runs ChineseFetch.Execute on one sample news page. The tests check that the article body is
 * taken only when its heading matches the page title, that a non-matching heading leaves cMemo
 * empty, and that an empty source keeps the earlier results.
 */
using Xunit;

namespace ZC50018.Tests
{
    public class ChineseFetchTests
    {
        /// <summary>
        /// The title text before the underscore equals the h1 heading, and the body mixes
        /// paragraphs, a table, a block of related links and a source line.
        /// </summary>
        private const string Page =
            "<html><head><title>国际米兰主场迎战尤文图斯_体育新闻</title></head><body>\n" +
            "<div class=\"main\">\n" +
            "<h1>国际米兰主场迎战尤文图斯</h1>\n" +
            "<div><p>本周末意甲联赛将迎来一场焦点大战，国际米兰坐镇主场迎战老对手尤文图斯。</p>\n" +
            "<p>两队近期状态都很出色，尤文图斯保持不败</p><p>双方历史交锋中主队略占上风。</p>\n" +
            "<table><tr><td>国际米兰</td><td>六十</td></tr></table></div>\n" +
            "<div><a href=\"/a\">相关新闻一则标题</a><a href=\"/b\">相关新闻二则标题</a>更多</div>\n" +
            "<div>来源：体育新闻网 编辑：张三</div>\n" +
            "</div></body></html>";

        [Fact]
        public void ArticleIsTakenFromTheMatchingHeading()
        {
            ChineseFetch fetch = new ChineseFetch();
            fetch.Execute(Page);
            Assert.Equal("国际米兰主场迎战尤文图斯", fetch.cTitle);
            Assert.Contains("国际米兰坐镇主场迎战老对手尤文图斯。", fetch.cMemo);
            // The two paragraphs appear joined with nothing between them, so paragraph tags are
            // dropped while the table markup is kept whole.
            Assert.Contains("尤文图斯保持不败双方历史交锋", fetch.cMemo);
            Assert.Contains("<table><tr><td>国际米兰</td><td>六十</td></tr></table>", fetch.cMemo);
            Assert.DoesNotContain("相关新闻", fetch.cMemo);
            Assert.DoesNotContain("来源", fetch.cMemo);
        }

        [Fact]
        public void HeadingThatDoesNotMatchTheTitleGivesNoArticle()
        {
            ChineseFetch fetch = new ChineseFetch();
            fetch.Execute(Page);
            // The title tag is unchanged, so cTitle is still the same, but the mismatched heading
            // resets cMemo to empty instead of keeping the first run's text.
            fetch.Execute(Page.Replace("<h1>国际米兰主场迎战尤文图斯</h1>", "<h1>今日天气晴朗多云</h1>"));
            Assert.Equal("国际米兰主场迎战尤文图斯", fetch.cTitle);
            Assert.Equal("", fetch.cMemo);
        }

        [Fact]
        public void EmptySourceChangesNothing()
        {
            ChineseFetch fetch = new ChineseFetch();
            fetch.Execute(Page);
            string memo = fetch.cMemo;
            // An empty source leaves both fields exactly as the previous call set them.
            fetch.Execute("");
            Assert.Equal("国际米兰主场迎战尤文图斯", fetch.cTitle);
            Assert.Equal(memo, fetch.cMemo);
        }
    }
}
