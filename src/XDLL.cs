/*
 * Holds two separate pieces: help text for named betting options, and a generator that prepares
 * every 14-position result line so callers can filter them in small batches. XHelp.Memo maps a
 * command name to a block of explanatory text. When an XCompressThread is constructed, it
 * enumerates every 14-character string over the digits 0, 1 and 2 and deals them round-robin into
 * nine lists. Execute then walks a window of at most 81 entries of one list and keeps the lines
 * that pass the caller's XFilter and, if one is given, its XSuper. XCompare counts the positions
 * at which two lines match, and MaxSame uses it to score a line against a set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Collections;

namespace ZC50018
{
    /// <summary>
    /// Stateless holder for the help text, so Memo can be called without an instance.
    /// </summary>
    public static class XHelp
    {
        /// <summary>
        /// Builds the help text for one command by exact string comparison, except the
        /// standard-filter entry, which matches by prefix. Each recognised name appends a fixed set
        /// of lines after the header.
        /// </summary>
        public static string Memo(string Command)
        {
            StringBuilder s = new StringBuilder();

            // The header line is always written, so an unknown or empty command still returns one
            // line holding just the marker and the name.
            s.AppendLine("●" + Command);

            // This test is a separate if and not part of the chain below. After it appends its
            // lines, the chain is still checked, but none of its branches compares equal to this
            // name.
            if (Command == "分组")
            {
                s.AppendLine("分组是二代足彩缩水软件的核心功能之一。");
                s.AppendLine("分组的方法：您可以按联赛、强弱或其他要求等进行分类。");
                s.AppendLine("分组的目的：通过设置每个分组胜、平、负的场次范围，进而获得更加可靠的缩水结果。");
                s.AppendLine("分组的应用：本软件可将胆码、冷门与分组进行结合，并使之成为分组缩水的主要依据。");
                s.AppendLine("分组之实战：给予分组的过滤与缩水可以从大复式号码获得最少的有效单式号码。");
            }
            // From here on the branches form one if/else chain, so at most one of them appends
            // text for a given command.
            if (Command == "缩水胆拖")
            {
                s.AppendLine("本软件汇集了彩票辅助工具的核心功能：全排组合、缩水、胆拖、过滤。");
                s.AppendLine("全排组合是把复式号码中所有可能的组合全部分解为单式号码。");
                s.AppendLine("缩水是指将大复式号码经过科学的计算，用较少的单式号码代替，既节省资金又能够保证一定的中奖可能性。");
                s.AppendLine("胆拖是指在您选择了部分胆码（一定出现的赛果）后，再在适当的大复式投注方案中经科学计算选择较少的单式号码，同样可以既节省资金又能够保证中奖。");
                s.AppendLine("过滤是指全排组合、缩水、胆拖的过程中，可以再加上适当的过滤条件，进一步减少垃圾票（不好的单式号码），资金更少，中奖概率大致相同。");
                s.AppendLine("\n提示：在假设您猜中全部赛果的情况下，只有全排组合可以保中头奖。缩水、胆拖和过滤都可能错失头奖。");
                s.AppendLine("切记：投注资金的减少势必增加错失头奖的风险！");
            }
            else if (Command == "全排组合")
            {
                s.AppendLine("全排组合是把复式号码中所有可能的组合全部分解为单式号码。");
                s.AppendLine("全排组合没有缩水，期投注额与复式相同。");
                s.AppendLine("\n本软件特色：为了较少投资，全排组合可以附加您设置的若干过滤规则对单式号码进行合理的过滤。");
            }
            else if (Command == "标准缩水")
            {
                s.AppendLine("标准缩水=旋转矩阵");
                s.AppendLine("本软件运用了著名的旋转矩阵算法，结合彩票海明距离、应用数学中的覆盖和组合优化理论开发研制，对投注组合进行了最大压缩，压缩比例将近10倍。");
                s.AppendLine("\n本软件还提供了极为灵活的使用方法，旋转矩阵的计算可同时利用已经设置的各种标准过滤、高级过滤条件，大大减少投注数量，最高可节省投注资金80%以上。");
            }
            else if (Command == "超级缩水")
            {
                s.AppendLine("超级缩水=第二代旋转矩阵");
                s.AppendLine("本软件运用了著名的二代旋转矩阵算法，结合彩票海明距离、应用数学中的覆盖和组合优化理论开发研制，对投注组合进行了极大的压缩，压缩比例将近20倍。");
                s.AppendLine("\n本软件还提供了极为灵活的使用方法，旋转矩阵的计算可同时利用已经设置的各种标准过滤、高级过滤条件，大大减少投注数量，最高可节省投注资金90%以上。");
            }
            else if (Command == "标准胆拖")
            {
                s.AppendLine("胆拖：胆拖是彩票投注的常用方法。其原理就是以胆码为基础，其他的位置补上合适的号码组成一注投注号码。");
            }
            else if (Command == "分组胆拖")
            {
                s.AppendLine("分组胆拖是按胆码的分组设置进行分别的胆拖。");
                s.AppendLine("如果您设置了多个分组胆号，则可能产生重复的号码，只需要对结果进行<归并>计算即可。");
            }
            else if (Command == "分组叠加胆拖")
            {
                s.AppendLine("分组叠加胆拖是按胆码的分组设置进行组合式胆拖。");
                s.AppendLine("分组叠加胆拖的结果需要同时满足多个分组设置的胆号，因此结果较少。");
            }
            else if (Command.StartsWith("标准过滤"))
            {
                // Reached through StartsWith, so any command beginning with this name, such as a
                // longer label that includes it, gets the same text.
                s.AppendLine("标准过滤可应用于全排组合、缩水、胆拖及机选方式的选号。");
                s.AppendLine("标准过滤包括了常用的过滤条件胜平负场数、积分和、断点数、主场连胜平负、胜平负连号数、邻号间距和、连号个数、号码位积和等。");
                s.AppendLine("\n容错的作用：容错后更可对设定错误进行有效避免。容错彻底消除人类思维死角，避免了设定条件时出错的可能。");
                s.AppendLine("\n容错的实例：您3的个数设5-8；1的 个数设2-5；0的个数设1-3，打开容错开关。");
                s.AppendLine("假设开奖结果为9个3、3个1、2个0，您会惊喜的发现，大奖依然在！");
                s.AppendLine("因为容错就意味着允许上述3个条件全对或最多错1条。");
                s.AppendLine("\n容错的范围：容错对所有过滤条件完全适用。");
            }
            else if (Command == "胜场数" || Command == "平场数" || Command == "负场数")
            {
                // The three names share one branch. Only the opening sentence differs between
                // them, and the tolerance explanation after it is appended for all three.
                if (Command == "胜场数")
                    s.AppendLine("投注结果单注的主场胜（3）个数。如投注结果 03310330333031 的胜平负场数分别为 8、2、4。在这里您可对保留的每个单注中的主场胜即3的个数做出现范围限定。");
                if (Command == "平场数")
                    s.AppendLine("投注结果单注的主客场平局（1）个数。如投注结果 03310330333031 的胜平负场数分别为 8、2、4。在这里您可对保留的每个单注中的主场胜即3的个数做出现范围限定。");
                if (Command == "负场数")
                    s.AppendLine("投注结果单注的主场负（0）个数。如投注结果 03310330333031 的胜平负场数分别为 8、2、4。在这里您可对保留的每个单注中的主场胜即3的个数做出现范围限定。");
                s.AppendLine("\n容错的作用：容错后更可对设定错误进行有效避免。容错彻底消除人类思维死角，避免了设定条件时出错的可能。");
                s.AppendLine("\n容错的实例：您3的个数设5-8；1的 个数设2-5；0的个数设1-3，打开容错开关。");
                s.AppendLine("假设开奖结果为9个3、3个1、2个0，您会惊喜的发现，大奖依然在！");
                s.AppendLine("因为容错就意味着允许上述3个条件全对或最多错1条。");
                s.AppendLine("\n容错的范围：容错对所有过滤条件完全适用。");
            }
            else if (Command == "积分和")
            {
                s.AppendLine("积分和就是指在每一轮足彩竞猜中，参与竞猜的14个主场球队通过比赛最终得到的积分的总和，简单的来说，就是当期足彩14场比赛的3、1、0相加之和。如投注结果 03310330333031 的进球和值为 26。计算这种积分和的意义就在于避免彩民的投注中存在过多或过少的胜平负场次，是使得投注的胜平负场次的比例更为合理、精确的另一种有效手段（与主场胜平负各总场次过滤有些类似）。");
                s.AppendLine("\n积分和范围：15～27");
                s.AppendLine("建议积分和取值范围：17～25");
            }
            else if (Command == "断点数")
            {
                s.AppendLine("断点数：投注结果中相邻两位3、1、0的变化次数。如投注结果 03310330333031 的最大号码值为9。加入容错后更可对设定错误进行有效避免。");
                s.AppendLine("断点数，整条折线上连接两个不同数值点的线段的条数。例如：1133110033011这一注有6个断 点，3333111100000有2个断点，当设置4≤断点数≤12时，1133110033011注将被保留，3333111100000注则被滤除。");
                s.AppendLine("断点数在过滤一些连胜、连平、连负的场次分配很不合理的垃圾注时特别管用。例如出现3333330000111这样的注时，由于其只有3个断点，与通常情况有一定的差异（即特殊了），而且胜平负的比例与分配又十分不合理，这时用断点数过滤，比如断点数的范围圈定为5~10之间，那么就可以把这样特别的中奖 几率相当小的投注给过滤掉，避免自己资金的浪费。");
                s.AppendLine("\n断点数范围：5～12");
                s.AppendLine("建议断点数取值范围：4～10");
            }
            else if (Command == "主场连胜" || Command == "主场连平" || Command == "主场连负")
            {
                // The three consecutive-result names share this opening definition and the closing
                // example. Only the middle line depends on which name was passed.
                s.AppendLine("连续场次数：一个投注结果中连续出现指定号码的最大个数。如投注结果 01303333111301 的连3、1、0个数分别为 4、3、1。");
                s.AppendLine("注意：如果某个比赛结果号码在投注结果中未出现，则该号码的连续场次数为 0。");
                if (Command == "主场连胜") s.AppendLine("主场连胜：是指一个投注结果中3的最大连续个数。");
                if (Command == "主场连平") s.AppendLine("主场连胜：是指一个投注结果中1的最大连续个数。");
                if (Command == "主场连负") s.AppendLine("主场连胜：是指一个投注结果中0的最大连续个数。");
                s.AppendLine("例如投注结果 01303333111301 的主场连胜、连平、连负个数分别为 4、3、1。");
                s.AppendLine("连胜、连平、连负过滤功能，是按用户设置的最大连续出现胜、平、负的场次次数对投注结果进行过滤。例 如：11113330003330，11111130000033这两注的主场最大连胜、连平、连负场次数分别为3、4、3和2、6、5，如果将主场连平 设置为“1≤主场连平≤4”，则11113330003330将被保留，而11111130000033注则被过滤（不考虑其他过滤条件的情况下）。");
            }
            else if (Command == "胜平连号" || Command == "胜负连号" || Command == "平负连号")
            {
                // As in the branch above, exactly one of these three lines is chosen by the name,
                // and the two explanatory lines after it are shared.
                if (Command == "胜平连号") s.AppendLine("主场胜平连号是指单注中3和1任意组合在一起的最大连续场次数（在该连续场次中必须包含3或1），加入容错后更可对设定错误进行有效避免。");
                if (Command == "胜负连号") s.AppendLine("主场胜负连号是指单注中3和0任意组合在一起的最大连续场次数（在该连续场次中必须包含3或0），加入容错后更可对设定错误进行有效避免。");
                if (Command == "平负连号") s.AppendLine("主场平负连号是指单注中1和0任意组合在一起的最大连续场次数（在该连续场次中必须包含1或0），加入容错后更可对设定错误进行有效避免。");
                s.AppendLine("\n连续组合场次过滤功能，是按用户设置的最大胜平、胜负、平负连号的场次数对投注结果进行过滤。");
                s.AppendLine("例如：11113330003331，11311130000103 这两注的主场最大胜平、胜负、平负连号场次数分别为7、9、0和7、5、6，如果过滤条件设置为“3≤胜负连号≤7”，则 11113330003331 将被滤除，而 11311130000103 注则被保留（不考虑其他过滤条件的情况下）。");
            }
            else if (Command == "邻号间距和")
            {
                s.AppendLine("号码间距：两个号码之差（绝对值）。");
                s.AppendLine("邻号间距和：投注结果中，相邻两个号码的号码间距之和。如投注结果 01303333111301 的邻号间距和为 17。");
            }
            else if (Command == "连号个数")
            {
                s.AppendLine("连号：投注结果中相邻两个号码相同就是一个连号，如：33、11、00。");
                s.AppendLine("连号个数：一个投注结果中累计连号个数。投注结果中不存在连号时连号个数为0，即没有号码连续。");
                s.AppendLine("如投注结果 01303333111301 的连号个数为 3+2=5。");
                s.AppendLine("又如投注结果 31011003010333 的连号个数为 1+1+2=4。");
            }
            else if (Command == "号码位积和")
            {
                s.AppendLine("号码位积和：指14场比赛的3、1、0结果与其序号的乘积之和。");
                s.AppendLine("\n例如：投注结果31103100313330");
                s.AppendLine("号码位积和=3x1+1x2+1x3+0x4+3x5+1x6+0x7+\n0x8+3x9+1x10+3x11+3x12+3x13+0x14=174");
                s.AppendLine("\n号码位积和反映了14场比赛中3、1、0的位置关系，设置号码位积和值的范围时，不仅要参考场次的个数，还要考虑3、1、0在14场比赛结果的前后分布情况。");
            }
            else if (Command == "高级过滤")
            {
                s.AppendLine("高级过滤可应用于全排组合、缩水、胆拖及机选方式的选号。");
                s.AppendLine("高级过滤包括了胆码与分组胆码、冷门与分组冷门，特征串，自由过滤等。");
                s.AppendLine("\n容错的作用：容错后更可对设定错误进行有效避免。容错彻底消除人类思维死角，避免了设定条件时出错的可能。");
                s.AppendLine("\n容错的实例：您3的个数设5-8；1的 个数设2-5；0的个数设1-3，打开容错开关。");
                s.AppendLine("假设开奖结果为9个3、3个1、2个0，您会惊喜的发现，大奖依然在！");
                s.AppendLine("因为容错就意味着允许上述3个条件全对或最多错1条。");
                s.AppendLine("\n容错的范围：容错对所有过滤条件完全适用。");
            }
            else if (Command == "胆码")
            {
                s.AppendLine("胆码：强弱对比非常明显的对阵，您可以基本确定主队、客队的胜负关系。");
                s.AppendLine("您也可以依据实时赔率加以确认，赔率数据差异比较大的可重点参考作为确定30的猜测值。");
                s.AppendLine("当然，足球场什么结果都是可能的！也许您确定的若干胜负关系并不能出现全部，这就是冷门了。");
                s.AppendLine("胆码分组：为了提高中奖的可能性，避免错失大奖。您可以把若干对阵设置为一个组，在这个组中的比赛即使错了1场，也可以的。");
                s.AppendLine("胆码分组的意义就在于稍微提高投注额，但可以保证不会错过头奖。");
            }
            else if (Command == "冷门")
            {
                s.AppendLine("冷门：您认为不太可能出现的结果。");
                s.AppendLine("适当的冷门是大奖的奖金比较高的保证。14场比赛中出现3－4个冷门就可以保证奖金在500万。");
                s.AppendLine("当然，足球场什么结果都是可能的！也许您确定的若干胜负关系并不能出现全部，这就是冷门了。");
                s.AppendLine("冷门分组：为了提高中奖的可能性，避免错失大奖。您可以把若干对阵设置为一个组，在这个组中的比赛即使错了1场，也可以的。");
                s.AppendLine("冷门分组的意义就在于稍微提高投注额，但可以保证不会错过头奖。");
            }
            else if (Command == "特征")
            {
                s.AppendLine("特征串：您可以设定开奖结果的某2－3个数字为特征字符串，并预测这样的特征串出现的次数。");
                s.AppendLine("自由过滤：您可以设定某些结果是必然不会出现的，比如3333333333333。");
            }
            else if (Command == "赔率")
            {
                s.AppendLine("本软件的赔率实时从幸运之门彩票网下载（最早在开奖前48小时）。");
                s.AppendLine("本软件可根据赔率及出现的概率(您可调整)自动为您推荐一个基本的投注方案。");
                s.AppendLine("您可在此方案的基础上进行缩水、胆拖、机选和过滤。");
            }
            else if (Command == "间隔")
            {
                s.AppendLine("最大胜间隔：投注号码两个3之间的最大间隔数字；");
                s.AppendLine("最大平间隔：投注号码两个1之间的最大间隔数字；");
                s.AppendLine("最大负间隔：投注号码两个0之间的最大间隔数字；");
            }

            // AppendLine ends every line, including the last one, with Environment.NewLine, so the
            // result always ends in a line break.
            return s.ToString();
        }
    }

    /// <summary>
    /// Keeps all 3^14 lines in memory, split across Codes, and serves them to callers one window of
    /// 81 at a time.
    /// </summary>
    public class XCompressThread : XLottery
    {
        /// <summary>
        /// Allocated in the constructor but not read by any member shown here.
        /// </summary>
        private ArrayList dump;
        private XCompare compare;
        /// <summary>
        /// Codes[k] holds every enumerated line whose running number n satisfies n % MaxThreads ==
        /// k, in increasing order of n.
        /// </summary>
        private ArrayList[] Codes;
        /// <summary>
        /// 3^14 = 4,782,969 lines divide evenly by 9, so every list ends up with exactly 531,441
        /// (3^12) entries.
        /// </summary>
        private readonly int MaxThreads = 9;
        public XCompressThread()
        {
            dump = new ArrayList();
            Codes = new ArrayList[MaxThreads];
            // Every list must exist before Initialize runs, because Initialize adds to them by
            // index and would otherwise hit a null list.
            for (int i = 0; i < MaxThreads; i++) Codes[i] = new ArrayList();
            compare = new XCompare();
            Initialize();
        }

        /// <summary>
        /// Returns the highest XCompare score between vcode and any line in ncode. An empty ncode
        /// gives 0, and a match at every position of a 14-character line gives 14.
        /// </summary>
        private int MaxSame(ArrayList ncode, string vcode)
        {
            int Same = 0; foreach (string tnc in ncode)
            {
                // The comparison stops at the shorter of the two strings, so lines of unequal
                // length are scored only over their common prefix.
                int iSame = compare.Execute(tnc, vcode);
                if (iSame > Same) Same = iSame;
            }
            return Same;
        }

        private void Initialize()
        {
            string NewCode = "";
            int j = 0;

            // The outer loop changes slowest, so lines are produced in ascending order as 14-digit
            // base-3 numbers, from "00000000000000" up to "22222222222222".
            for (int i = 0; i < 3; i++)
                for (int j1 = 0; j1 < 3; j1++)
                    for (int j2 = 0; j2 < 3; j2++)
                        for (int j3 = 0; j3 < 3; j3++)
                            for (int j4 = 0; j4 < 3; j4++)
                                for (int j5 = 0; j5 < 3; j5++)
                                    for (int j6 = 0; j6 < 3; j6++)
                                        for (int j7 = 0; j7 < 3; j7++)
                                            for (int j8 = 0; j8 < 3; j8++)
                                                for (int j9 = 0; j9 < 3; j9++)
                                                    for (int j10 = 0; j10 < 3; j10++)
                                                        for (int j11 = 0; j11 < 3; j11++)
                                                            for (int j12 = 0; j12 < 3; j12++)
                                                                for (int j13 = 0; j13 < 3; j13++)
                                                                {
                                                                    // Concatenating onto the empty string turns each int
                                                                    // digit into its decimal character, giving a
                                                                    // 14-character string of 0s, 1s and 2s.
                                                                    NewCode = "" + i + j1 + j2 + j3 + j4 + j5 + j6 + j7 + j8 + j9 + j10 + j11 + j12 + j13;
                                                                    Codes[j++ % MaxThreads].Add(NewCode);
                                                                }
        }

        /// <summary>
        /// Index selects one of the nine lists and must be in 0..8. The scan covers entries Start
        /// to Start+80, so Start + 81 must not exceed 531,441 or indexing past the end of the list
        /// throws.
        /// </summary>
        public ArrayList Execute(int Index, int Start, int outCount, XFilter filter, XSuper super)
        {
            ArrayList code = new ArrayList();
            ArrayList list = Codes[Index];
            string NewCode = "";
            // A non-positive outCount means no cap beyond the window itself, which can never yield
            // more than 81 lines.
            if (outCount <= 0)  outCount = 81;

            // The loop ends at whichever comes first: the end of the window or outCount kept
            // lines. With outCount 5, it stops as soon as five lines pass, and later entries in
            // the window go unchecked.
            for (int i = Start; i < Start + 81 && code.Count < outCount; i++)
            {
                // Entry i of list Index is the line numbered 9*i + Index in base 3. For Index 0
                // and i 1 that is 9, giving "00000000000100".
                NewCode = (string)list[i];
                // The filter runs first, so XSuper is only asked about lines the filter has
                // already accepted.
                if (!filter.Execute(NewCode)) continue;
                // A null super skips this stage, so the result then depends on the filter alone.
                if (super != null)  if (!super.Execute(NewCode, 0)) continue;
                code.Add(NewCode);
            }

            return code;
        }
    }

    /// <summary>
    /// Base class of the lottery workers.
    /// </summary>
    public class XLottery
    {
    }

    /// <summary>
    /// Compares two result lines position by position.
    /// </summary>
    public class XCompare
    {
        /// <summary>
        /// Returns the number of positions at which the two lines hold the same character, so a
        /// line scores 14 against itself.
        /// </summary>
        public int Execute(string Code1, string Code2)
        {
            int Same = 0;
            // The loop runs only to the shorter length, so extra trailing characters are ignored.
            // For example, "310" against "31" scores 2.
            for (int i = 0; i < Code1.Length && i < Code2.Length; i++)
                if (Code1[i] == Code2[i]) Same++;
            return Same;
        }
    }

    /// <summary>
    /// The first stage of XCompressThread.Execute: the caller's rule that a line must pass.
    /// </summary>
    public abstract class XFilter
    {
        /// <summary>
        /// Returning false makes XCompressThread.Execute skip the line without counting it toward
        /// outCount.
        /// </summary>
        public abstract bool Execute(string Code);
    }

    /// <summary>
    /// The optional second stage of XCompressThread.Execute, called with 0 as its second argument.
    /// </summary>
    public abstract class XSuper
    {
        /// <summary>
        /// Returning false drops a line that has already passed the filter. The Flag value is
        /// whatever the caller passes, which is 0 in XCompressThread.Execute.
        /// </summary>
        public abstract bool Execute(string Code, int Flag);
    }
}
