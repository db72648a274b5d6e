/*
 * Checks XHelp.Memo, which returns "●", the name and a newline, followed by that name's help text.
 * An unknown name gets only the header, a grouped name gets its own line plus the lines it shares
 * with its group, and break-point sentences each start a new line.
 */
using System;
using Xunit;

namespace ZC50018.Tests
{
    public class XHelpTests
    {
        [Fact]
        public void KnownNameGivesHeaderAndItsText()
        {
            string memo = XHelp.Memo("积分和");
            Assert.StartsWith("●积分和" + Environment.NewLine + "积分和就是指", memo);
            Assert.Contains("建议积分和取值范围：17～25", memo);
        }

        [Fact]
        public void GroupedNameGivesItsOwnLineAndTheSharedLines()
        {
            string memo = XHelp.Memo("平场数");
            Assert.Contains("投注结果单注的主客场平局（1）个数", memo);
            // The line for the sibling name in the same group is left out.
            Assert.DoesNotContain("投注结果单注的主场胜（3）个数", memo);
            Assert.Contains("因为容错就意味着允许上述3个条件全对或最多错1条。", memo);
        }

        [Fact]
        public void UnknownNameGivesHeaderAlone()
        {
            Assert.Equal("●无此项" + Environment.NewLine, XHelp.Memo("无此项"));
        }

        [Fact]
        public void BreakPointSentencesStandOnTheirOwnLines()
        {
            // Index 0 is the header, so the sentences begin at index 1.
            string[] lines = XHelp.Memo("断点数").Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.StartsWith("断点数：", lines[1]);
            Assert.StartsWith("断点数，", lines[2]);
            Assert.StartsWith("断点数在", lines[3]);
        }
    }
}
