/*
 * Checks XCompressThread.Execute(partition, start, count, filter, super), which returns 14-digit
 * base-3 strings. Partition p holds positions 9k+p: partition 0 gives 0, 9 and 18, written as
 * 00000000000000, 00000000000100 and 00000000000200. Each call reads a window of 81 such lines.
 * count caps how many accepted lines come back, and a count of 0 leaves the window uncapped.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace ZC50018.Tests
{
    /// <summary>
    /// xUnit builds one fixture for the whole test class, so every test shares one XCompressThread
    /// instance.
    /// </summary>
    public class ScanFixture
    {
        public XCompressThread Thread = new XCompressThread();
    }

    public class XCompressThreadTests : IClassFixture<ScanFixture>
    {
        private class RuleFilter : XFilter
        {
            private System.Func<string, bool> Rule;
            public RuleFilter(System.Func<string, bool> Rule) { this.Rule = Rule; }
            public override bool Execute(string Code) { return Rule(Code); }
        }

        private class RefuseSuper : XSuper
        {
            public string Refused;
            public List<int> Flags = new List<int>();
            /// <summary>
            /// Records each Flag it receives and rejects only the line equal to Refused.
            /// </summary>
            public override bool Execute(string Code, int Flag)
            {
                Flags.Add(Flag);
                return Code != Refused;
            }
        }

        private readonly XCompressThread thread;
        private static readonly XFilter all = new RuleFilter(c => true);

        public XCompressThreadTests(ScanFixture fixture)
        {
            thread = fixture.Thread;
        }

        [Fact]
        public void PartitionsHoldEveryNinthLine()
        {
            Assert.Equal(new ArrayList { "00000000000000", "00000000000100", "00000000000200" }, thread.Execute(0, 0, 3, all, null));
            Assert.Equal(new ArrayList { "00000000000001", "00000000000101", "00000000000201" }, thread.Execute(1, 0, 3, all, null));
        }

        [Fact]
        public void FilterKeepsOnlyTheLinesItAccepts()
        {
            // Partition 0 holds the indexes 9k, so the digit worth 9 cycles through 0, 1, 2 with k.
            ArrayList code = thread.Execute(0, 0, 0, new RuleFilter(c => c[11] == '1'), null);
            // The window covers k from 0 to 80, and the nines digit of 9k is k mod 3, so 27 values
            // of k have 1 there; the first is k=1, which is position 9.
            Assert.Equal(27, code.Count);
            Assert.Equal("00000000000100", code[0]);
            foreach (string c in code) Assert.Equal('1', c[11]);
        }

        [Fact]
        public void SuperIsCalledWithZeroAndItsRefusalDropsALine()
        {
            RefuseSuper super = new RefuseSuper { Refused = "00000000000000" };
            // Position 0 is refused and positions 9 and 18 fill the cap of 2, so only three lines
            // reach super. A refused line does not count toward the cap, and the scan stops once
            // the cap is met.
            Assert.Equal(new ArrayList { "00000000000100", "00000000000200" }, thread.Execute(0, 0, 2, all, super));
            Assert.Equal(new List<int> { 0, 0, 0 }, super.Flags);
        }

        [Theory]
        [InlineData(5, 5)]
        [InlineData(0, 81)]
        [InlineData(100, 81)]
        public void OutCountCapsTheWindow(int outCount, int expected)
        {
            // Partition 3 starting at 81 still has a full window of 81 lines, so any count of 0 or
            // above 81 returns all 81.
            Assert.Equal(expected, thread.Execute(3, 81, outCount, all, null).Count);
        }
    }
}
