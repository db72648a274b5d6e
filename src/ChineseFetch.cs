/*
 * Extracts an article's title and body text from a page of HTML held in a string. Execute strips
 * formatting, script, style, form, frame, media and comment markup, then FetchContent looks for an
 * h1 heading whose text shares most of its characters with the page title. From that heading it
 * tracks how deeply table and div tags are nested, blanks out top-level blocks that are mostly
 * link text, and removes every remaining tag except table-family tags. PublishMemo then rejoins
 * the surviving lines into paragraphs. The title and text are kept in private fields and read
 * through cTitle and cMemo once Execute has run.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

namespace ZC50018
{
    /// <summary>
    /// An instance keeps the results of its last Execute call, and nothing clears them between
    /// calls.
    /// </summary>
    public class ChineseFetch
    {
        /// <summary>
        /// Set by FetchStart to the tag-free text of the matched h1. It stays as it was when no
        /// heading matches.
        /// </summary>
        private string _cTitle = "";
        /// <summary>
        /// Assigned at the end of Execute. An empty source returns before this assignment, so the
        /// previous value survives.
        /// </summary>
        private string _cMemo = "";
        /// <summary>
        /// Raw h1 markup of the matched heading. FetchContent deletes it from the content so the
        /// title is not repeated in the body.
        /// </summary>
        private string _cMatch = "";

        public ChineseFetch()
        {
        }

        #region Properties

        /// <summary>
        /// Empty until an Execute call finds an h1 that matches the page title.
        /// </summary>
        public string cTitle
        {
            get { return _cTitle; }
        }

        /// <summary>
        /// Body text produced by PublishMemo, with lines separated by CRLF.
        /// </summary>
        public string cMemo
        {
            get { return _cMemo; }
        }

        #endregion

        #region Chinese text

        // 去掉所有非中文字符
        private string PureChinese(string inputString)
        {
            // The range is the basic CJK ideograph block, so digits, Latin letters and full-width
            // punctuation are all dropped. For example, "第1章，你好abc" becomes "第章你好". IgnoreCase has
            // no effect here.
            Regex regex = new Regex("[^\\u4e00-\\u9fa5]", RegexOptions.IgnoreCase);
            string realstring =
                regex.Replace(inputString, "");

            return realstring;
        }

        #endregion

        #region RemoveSome

        // 去除Comment
        private string RemoveComment(string input)
        {
            string temp = input;
            // The body pattern [^-]* only matches comments whose text contains no '-' character.
            temp = Regex.Replace(temp, "<!--[^-]*-->", string.Empty,
             RegexOptions.IgnoreCase);

            return temp;
        }

        // 去除Style
        private string RemoveStyle(string input)
        {
            string temp = input;
            // Lazy .*? with Singleline removes each style block up to its own closing tag, even
            // when the block spans several lines.
            temp = Regex.Replace(temp, @"<style[^>]*?>.*?</style>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);

            return temp;
        }

        // 去除Script
        private string RemoveScript(string input)
        {
            string temp = input;
            // Script blocks are removed first, then noscript blocks, using the same lazy,
            // multi-line pattern.
            temp = Regex.Replace(temp, @"<script[^>]*?>.*?</script>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<noscript[^>]*?>.*?</noscript>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);

            return temp;
        }

        // 去除下拉框
        private string RemoveSelect(string input)
        {
            string temp = input;
            // Removes the whole select element, including its option texts, so menu labels do not
            // count as article text.
            temp = Regex.Replace(temp, @"<select.*?</select>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);

            return temp;
        }

        // 去掉输入框
        private string RemoveInput(string input)
        {
            string temp = input;
            // Input has no closing tag, so only the tag itself is removed.
            temp = Regex.Replace(temp, @"<input(.*?)>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);

            return temp;
        }

        // 去掉所有图片
        private string RemoveImage(string input)
        {
            string temp = input;
            // Only the img tag is removed. Any alt text inside it goes with the tag.
            temp = Regex.Replace(temp, @"<img(.*?)>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);

            return temp;
        }

        // 去掉所有Object
        private string RemoveObject(string input)
        {
            string temp = input;
            // Removes the whole object element together with its nested parameters.
            temp = Regex.Replace(temp, @"<object.*?</object>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);

            return temp;
        }

        // 去除Form
        private string RemoveForm(string input)
        {
            string temp = input;
            // Removes the whole form, including any text inside it.
            temp = Regex.Replace(temp, @"<form.*?</form>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);

            return temp;
        }

        // 去掉Iframe
        private string RemoveFrame(string input)
        {
            string temp = input;
            // Removes the iframe element and anything between its tags.
            temp = Regex.Replace(temp, @"<iframe.*?</iframe>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);

            return temp;
        }

        // 去掉Ahref
        private string RemoveHref(string input)
        {
            string temp = input;
            // Execute never calls this. It is used only in FetchContent, to measure how much of a
            // block's text lies outside links.
            temp = Regex.Replace(temp, @"<a.*?</a>", string.Empty,
             RegexOptions.IgnoreCase
             | RegexOptions.Singleline);

            return temp;
        }

        // 去掉<font>和<b>和<strong>标记
        // 特别指出在这里不能把<p>和<span>过滤，因为分析过程需要判断内容源的长度
        // 例如需要基于内容源长度大于100来判断是否是真正的内容
        // <p>和<span>在输出前处理
        private string RemoveSpans(string input)
        {
            string temp = input;
            // The full-width space (U+3000) is removed before any tags are handled.
            temp = Regex.Replace(temp, @"　", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<font(.*?)>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</font>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<b>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</b>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<strong>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</strong>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<u>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</u>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<i>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</i>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<ul(.*?)>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</ul>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<li(.*?)>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</li>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Opening p tags become CRLF. Closing p tags become <br>, which the rule at 187 then
            // turns into CRLF, so the step at 184 must run before 187.
            temp = Regex.Replace(temp, @"<p(.*?)>", "\r\n", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</p>", "<br>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Opening and closing span tags both become line breaks, so text split by spans ends
            // up on separate lines for PublishMemo.
            temp = Regex.Replace(temp, @"<span(.*?)>", "\r\n", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</span>", "\r\n", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Only these four exact spellings become CRLF, in any letter case. Other br spellings
            // are left for RemoveTags in StripTable, which deletes them without adding a break.
            temp = Regex.Replace(temp, @"<br>", "\r\n", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"</br>", "\r\n", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<br/>", "\r\n", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"<br />", "\r\n", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            return temp;
        }

        // 去掉所有标记
        private string RemoveTags(string input)
        {
            // The lazy <.+?> removes each tag separately, and Singleline lets a tag span line
            // breaks.
            Regex regex = new Regex("<.+?>", RegexOptions.IgnoreCase
              | RegexOptions.Singleline);
            string realstring =
             regex.Replace(input, "");

            // A "<" that starts no tag is left over after the regex and is turned into an entity
            // here. For example, "a < b" becomes "a &lt; b".
            realstring = realstring.Replace("<", "&lt;");
            realstring = realstring.Replace(">", "&gt;");
            // Non-breaking space entities are removed, and so is any "nbsp;" left without its
            // ampersand.
            realstring = realstring.Replace("&nbsp;", "");
            realstring = realstring.Replace("nbsp;", "");
            realstring = realstring.Replace("　", "");

            return realstring;
        }

        #endregion

        #region OuputOptimizer

        /// <summary>
        /// Decides whether a line should start on a new line in the memo. That is true for lines
        /// starting with "&lt;", for "第" followed by a numeral, and for lines shorter than 32
        /// characters that start with a numeral and have "." or "、" within their first three
        /// characters. For example, "第三章" and "1.概述" return true, while "2024年" returns false.
        /// </summary>
        private bool PublishNumericHeader(string inputString)
        {
            bool isHeader;
            // 以HTML标签开头，则一定不是纯文本项目符号
            isHeader = inputString.StartsWith("<");
            // Lines starting with a tag, such as table tags restored by StripTable, always count.
            if (isHeader)
            {
                return true;
            }

            // 少于3字符号本身怎么分析也不会超过12字符，直接认为不是
            if (inputString.Length < 3)
            {
                // This guard also keeps the Substring(1, 1) call below within range.
                return false;
            }

            // 是否是“一二三四五六七八九十”开头的项目符号
            String header = "一二三四五六七八九十0123456789０１２３４５６７８９";
            // The numeral set holds Chinese numerals, ASCII digits and full-width digits. Contains
            // on a one-character string tests whether that character is in the set.
            isHeader = inputString.Substring(0, 1) == "第";
            if (isHeader)
            {
                isHeader = header.Contains(inputString.Substring(1, 1));
                if (isHeader)
                {
                    return true;
                }
            }
            // Any line of 32 or more characters is treated as body text, even when it starts with
            // a digit.
            isHeader = header.Contains(inputString.Substring(0, 1)) && inputString.Length < 32;
            if (isHeader)
            {
                String headerSub = inputString;
                if (headerSub.Length > 3)
                    headerSub = headerSub.Substring(0, 3);    // 排除带单元格的情况
                isHeader = headerSub.Contains(".");
                if (isHeader)
                    return true;
                isHeader = headerSub.Contains("、");
                if (isHeader)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true for a line of at least 3 characters that ends with 。, !, ！, ？, ? or "&gt;".
        /// For example, "好的。" returns true, while the two-character "是。" returns false.
        /// </summary>
        private bool PublishSentenceEnd(string inputString)
        {
            if (inputString.Length < 3)
            {
                return false;
            }

            if (inputString.EndsWith("。"))
            {
                return true;
            }
            if (inputString.EndsWith("!"))
            {
                return true;
            }
            if (inputString.EndsWith("！"))
            {
                return true;
            }
            if (inputString.EndsWith("？"))
            {
                return true;
            }
            if (inputString.EndsWith("?"))
            {
                return true;
            }
            // A line ending in a tag, such as a restored table tag, closes its line like a
            // sentence does.
            if (inputString.EndsWith(">"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Splitting on '\r' and '\n' separately turns each CRLF into an extra empty entry, and
        /// those entries are skipped below. Lines that are neither headers nor sentence ends are
        /// joined with no separator, which rejoins fragments that tag removal split apart.
        /// </summary>
        private string PublishMemo(string v)
        {
            StringBuilder sb = new StringBuilder();

            string[] lines = v.Split(new Char[] { '\r', '\n' });
            // True only when the builder ends with a line break added by AppendLine. The header
            // branch leaves this flag unchanged.
            bool hasEndPunctuation = false;
            foreach (string line in lines)
            {
                if (line.Trim() != "")
                {
                    string pureText = line.Trim();
                    // Lines that look like bare URLs or mail links are dropped.
                    if (pureText.StartsWith("http://")) continue;
                    if (pureText.StartsWith("mailto:")) continue;
                    if (pureText.StartsWith("www.")) continue;

                    // Trace for "一、背景", "内容。", "1.说明": the first header comes with the flag false,
                    // so a blank line is added and the header is appended. "内容。" is joined onto it
                    // and ends the line. "1.说明" follows with no extra break because the flag is
                    // now true.
                    if (PublishNumericHeader(pureText))
                    {
                        if (!hasEndPunctuation)
                            sb.AppendLine("");
                        sb.Append(pureText);
                    }
                    else
                        if (PublishSentenceEnd(pureText))
                        {
                            sb.AppendLine(pureText);
                            hasEndPunctuation = true;
                        }
                        else
                        {
                            sb.Append(pureText);
                            hasEndPunctuation = false;
                        }
                }
            }

            return sb.ToString();
        }

        #endregion

        #region Table

        // Strip <table> to [table]
        private string StripTableStart(string inputString)
        {
            // The pattern matches any tag whose name starts with t, including table, tr, td, th
            // and tbody. For example, "<TD class=x>" becomes "[td class=x]". Each match is
            // lower-cased in full, attribute values included, and replaced everywhere in the
            // string, so a later identical match has nothing left to replace.
            string pattern = "<t.*?>";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase
              | RegexOptions.Singleline);
            MatchCollection matches = regex.Matches(inputString);

            foreach (Match match in matches)
            {
                string cSrc = match.Groups[0].Value;
                // ToLower runs first, so "<TD" and "<td" are both turned into "[td".
                string cDst = cSrc.ToLower().Replace("<t", "[t");
                cDst = cDst.Replace(">", "]");
                inputString = inputString.Replace(cSrc, cDst);
            }

            return inputString;
        }

        // Strip </table> to [/table]
        private string StripTableEnd(string inputString)
        {
            // Does the same as StripTableStart for closing tags, so "</TR>" becomes "[/tr]".
            string pattern = "</t.*?>";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase
              | RegexOptions.Singleline);
            MatchCollection matches = regex.Matches(inputString);

            foreach (Match match in matches)
            {
                string cSrc = match.Groups[0].Value;
                string cDst = cSrc.ToLower().Replace("</t", "[/t");
                cDst = cDst.Replace(">", "]");
                inputString = inputString.Replace(cSrc, cDst);
            }

            return inputString;
        }

        // Unstrip [table to <table>
        private string UnstripTableStart(string inputString)
        {
            // Turns "[t...]" markers back into "<t...>" tags. The match is case-insensitive, and
            // each bracket found is lower-cased before it is replaced.
            string pattern = @"\[t.*?\]";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase
              | RegexOptions.Singleline);
            MatchCollection matches = regex.Matches(inputString);
            foreach (Match match in matches)
            {
                string cSrc = match.Groups[0].Value;
                string cDst = cSrc.ToLower().Replace("[t", "<t");
                cDst = cDst.Replace("]", ">");
                inputString = inputString.Replace(cSrc, cDst);
            }

            return inputString;
        }

        // Unstrip [/table to </table>
        private string UnstripTableEnd(string inputString)
        {
            // Turns "[/t...]" markers back into closing tags. "[t" cannot match a "[/" marker, so
            // the two restore steps do not interfere with each other.
            string pattern = @"\[/t.*?\]";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase
              | RegexOptions.Singleline);
            MatchCollection matches = regex.Matches(inputString);
            foreach (Match match in matches)
            {
                string cSrc = match.Groups[0].Value;
                string cDst = cSrc.ToLower().Replace("[/t", "</t");
                cDst = cDst.Replace("]", ">");
                inputString = inputString.Replace(cSrc, cDst);
            }

            return inputString;
        }

        /// <summary>
        /// 去表格
        /// 为了防止把&lt;table&gt;整个去掉，因此转义一下
        /// 先把&lt;table&gt;替换成[table]，并忽略大小写不一致的情况，修正下相关代码
        /// 对&lt;td及&lt;th做类似的处理
        /// 之后去除其他Tag
        /// 然后把[table]再转回来
        /// </summary>
        /// <param name="inputString">输入字符串</param>
        private string StripTable(string inputString)
        {
            // 转义
            string cTemp;
            // Table tags are hidden as brackets before RemoveTags, which would otherwise delete
            // them. RemoveTags only escapes angle brackets, so the bracket markers pass through it
            // unchanged.
            cTemp = StripTableStart(inputString);
            cTemp = StripTableEnd(cTemp);

            // 去除多余的Tag
            cTemp = RemoveTags(cTemp);

            // 逆转义
            cTemp = UnstripTableEnd(cTemp);
            cTemp = UnstripTableStart(cTemp);

            return cTemp;
        }

        /// <summary>
        /// Receives the lower-cased 8-character window from FetchContent and reports whether a
        /// table or div opens at its start.
        /// </summary>
        private bool TagBegin(string v)
        {
            if (v.StartsWith("<table"))
            {
                return true;
            }
            if (v.StartsWith("<div"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The closing counterpart of TagBegin. It is checked on the same window.
        /// </summary>
        private bool TagEnd(string v)
        {
            if (v.StartsWith("</table"))
            {
                return true;
            }
            if (v.StartsWith("</div"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Overwrites len characters at pos with spaces rather than deleting them, so the string
        /// keeps its length and the offsets of later blocks stay valid. For example, ("abcdef", 1,
        /// 3) returns "a   ef".
        /// </summary>
        private string TagReplace(string v, int pos, int len)
        {
            string cResult = v.Remove(pos, len);
            string cPad = "";
            // PadLeft on an empty string produces exactly len spaces.
            cPad = cPad.PadLeft(len);
            cResult = cResult.Insert(pos, cPad);

            return cResult;
        }

        #endregion

        #region Fetch

        // 获取网页标题
        private string FetchPageTitle(string inputString)
        {
            // Returns the tag-free text of the first title element, or "" when the page has none.
            string cReturn = "";

            Regex regex = new Regex(@"<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match match = regex.Match(inputString);
            if (match.Success)
            {
                // match.Value still includes the title tags, which RemoveTags strips.
                cReturn = RemoveTags(match.Value);
            }

            return cReturn;
        }

        /// <summary>
        /// 判断输入标题是不是网页标题里的
        /// </summary>
        /// <param name="realTitle">网页标题</param>
        /// <param name="virTitle">输入标题</param>
        private bool FetchMatch(string realTitle, string virTitle)
        {
            // Counts each character of virTitle that occurs anywhere in realTitle, counting
            // repeats every time, and needs strictly more than half. For example, "人工智能发展" against
            // "人工智能新闻" scores 4 > 6/2, so it returns true. With 5 characters, integer division
            // means 3 must match.
            if (virTitle.Length < 4)
                return false;

            int iMatched = 0;
            for (int i = 0; i < virTitle.Length; i++)
            {
                if (realTitle.Contains(virTitle.Substring(i, 1)))
                    iMatched++;
            }

            if (iMatched > virTitle.Length / 2)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the index of the first h1 whose text matches the page title, recording its text
        /// and markup as it goes. It returns -1 when no h1 matches.
        /// </summary>
        private int FetchStart(string inputString)
        {
            int iResult = -1;

            #region GetPageTitle

            string cPageTitle = FetchPageTitle(inputString);

            #endregion

            #region GetTargetChar

            // The lazy pattern gives one match per h1, and only group 0, the whole element, is
            // used.
            string pattern = @"(\<h1)(.*?)(\>)(.*?)</h1>";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            MatchCollection matches = regex.Matches(inputString);

            foreach (Match match in matches)
            {
                string cTarget = match.Groups[0].Value;
                string cTitle = RemoveTags(cTarget);
                if (FetchMatch(cPageTitle, cTitle))
                {
                    _cTitle = cTitle;
                    _cMatch = cTarget;
                    iResult = inputString.IndexOf(cTarget);

                    break;
                }
            }

            #endregion

            return iResult;
        }

        private string FetchContent(string inputString)
        {
            #region Definition

            ArrayList oParagraph = new ArrayList();

            int iCnt = inputString.Length;
            // Nesting depth of table and div tags counted from the heading. A closing tag with no
            // opening tag after the heading drives it to -1.
            int iDivCount = 0;
            // Start offset of the current top-level block, or -1 if none has opened yet.
            int iStart = -1;

            #endregion

            #region GetStart

            //迭代查找目标字符串
            int iIterator = FetchStart(inputString);

            // With no matching heading, the memo becomes PublishMemo(""), which is an empty
            // string.
            if (iIterator < 0)
                return "";

            #endregion

            #region GetDivCount

            // iBegin stays at the heading. iEnd moves to each closing tag found and becomes the
            // end of the extracted content.
            int iBegin = iIterator;
            int iEnd = iIterator;

            // 继续往后迭代检查避免文章过长字符串（并且是有效数据）可能带的<div>标记的影响
            for (int i = iIterator; i < iCnt - 10; i++)
            {
                // The loop stops 10 characters before the end, so this 8-character Substring stays
                // in range. The window is lower-cased, and spaces around '/' are collapsed, so "<
                // /DIV" is read as "</div".
                string cTag = inputString.Substring(i, 8).ToLower();
                // 简单处理一下
                cTag = cTag.Replace("/ ", "/");
                cTag = cTag.Replace(" /", "/");

                if (TagBegin(cTag))
                {
                    iDivCount++;
                    // The first opening tag at depth 1 marks the start of a top-level block.
                    if (iDivCount == 1)
                    {
                        iStart = i;
                    }
                }

                if (TagEnd(cTag))
                {
                    // Records "start,length" for a top-level block when it closes. The length runs
                    // up to the closing tag, not through it.
                    if (iDivCount == 1 && iStart > 0)
                    {
                        oParagraph.Add(iStart.ToString() + "," + (i - iStart).ToString());
                    }

                    iDivCount--;
                    iEnd = i;
                    // A negative depth means the container holding the heading has closed, so the
                    // scan stops there. If no closing tag is seen, iEnd stays at iBegin and the
                    // content is empty.
                    if (iDivCount < 0) break;
                }
            }

            // The content runs from the heading up to the last closing tag seen. Block offsets
            // stay absolute, which is why iBegin is subtracted when blocks are blanked.
            string cContent = inputString.Substring(iBegin, iEnd - iBegin);

            #endregion

            #region SelectDiv

            if (oParagraph.Count > 0)
            {
                for (int i = 0; i < oParagraph.Count; i++)
                {
                    string cPara = ((string)oParagraph[i]);
                    string[] cParaBounds = cPara.Split(',');
                    // Parses the recorded "start,length" string and reads the block back out of
                    // the full source.
                    string cSentence = inputString.Substring(Int32.Parse(cParaBounds[0]), Int32.Parse(cParaBounds[1]));
                    // Counts the CJK characters left once whole anchors are removed, so link text
                    // does not count toward the block's own text.
                    string cTextOutsideLinks = PureChinese(RemoveTags(RemoveHref(cSentence)));
                    int iLengthOutsideLinks = cTextOutsideLinks.Length;
                    // A short block (under 128 such characters) that mentions 来源 or 编辑 is scored
                    // as having no text of its own.
                    if (cTextOutsideLinks.Length < 128)
                    {
                        if (cTextOutsideLinks.Contains("来源") || cTextOutsideLinks.Contains("编辑"))
                        {
                            iLengthOutsideLinks = 0;
                        }
                    }

                    string cTextAll = PureChinese(RemoveTags(cSentence));
                    int iLengthAll = cTextAll.Length;
                    // A block is blanked when it has no text outside links, or when that text is
                    // under two thirds of all its text. With 90 characters in total, 50 outside
                    // links gives 150 < 180 and the block is blanked. 70 outside links gives 210,
                    // and the block is kept.
                    if (iLengthOutsideLinks < 1 || iLengthOutsideLinks * 3 < iLengthAll * 2)
                        cContent = TagReplace(cContent, Int32.Parse(cParaBounds[0]) - iBegin, Int32.Parse(cParaBounds[1]));
                }
            }

            #endregion

            // 避免误删，缺了一些内容看一下情况
            cContent = cContent.Replace(_cMatch, "");

            // 获取常规内容
            return StripTable(cContent);
        }

        #endregion

        #region Main

        /// <summary>
        /// RemoveSpans runs first, so paragraph and line-break tags are already CRLF before
        /// StripTable strips every other tag. Those line breaks are what PublishMemo splits on. A
        /// null source is not caught by this check, and Regex.Replace throws ArgumentNullException
        /// on null.
        /// </summary>
        public void Execute(string cSource)
        {
            if (cSource == "")
            {
                // Returns without touching cTitle or cMemo, so both keep their values from the
                // previous call.
                return;
            }

            cSource = RemoveSpans(cSource);     // Remove unuse tags before here
            cSource = RemoveComment(cSource);
            cSource = RemoveScript(cSource);
            cSource = RemoveStyle(cSource);
            cSource = RemoveSelect(cSource);
            cSource = RemoveFrame(cSource);
            cSource = RemoveForm(cSource);
            cSource = RemoveInput(cSource);
            cSource = RemoveImage(cSource);
            // Links are still present at this point. They are only discounted when FetchContent
            // scores blocks.
            cSource = RemoveObject(cSource);

            // 去除完冗余（无用）字符后输出
            _cMemo = PublishMemo(FetchContent(cSource));
        }

        #endregion
    }
}
