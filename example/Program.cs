/*
 * A command-line entry point that picks an action from its first argument. "help" prints the text
 * from XHelp.Memo, "fetch" reads a UTF-8 file and prints the title and memo that ChineseFetch
 * extracts, and "scan" prints the lines XCompressThread.Execute returns that contain the given
 * text. Any other argument shape writes the usage line to standard error and exits with code 2.
 */
using System;
using System.IO;
using System.Text;

namespace ZC50018.Example
{
    /// <summary>
    /// Keeps the lines that contain a given text.
    /// </summary>
    public class ContainsFilter : XFilter
    {
        private string Text;

        public ContainsFilter(string Text)
        {
            this.Text = Text;
        }

        public override bool Execute(string Code)
        {
            // string.Contains is an ordinal, case-sensitive match, so an empty Text accepts every
            // line.
            return Code.Contains(Text);
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            // Passing false to UTF8Encoding keeps a byte-order mark out of the output.
            Console.OutputEncoding = new UTF8Encoding(false);
            if (args.Length == 2 && args[0] == "help")
            {
                Console.Write(XHelp.Memo(args[1]));
                return 0;
            }
            if (args.Length == 2 && args[0] == "fetch")
            {
                ChineseFetch fetch = new ChineseFetch();
                fetch.Execute(File.ReadAllText(args[1], Encoding.UTF8));
                Console.WriteLine(fetch.cTitle);
                Console.WriteLine(fetch.cMemo);
                return 0;
            }
            if (args.Length == 5 && args[0] == "scan")
            {
                XCompressThread thread = new XCompressThread();
                // int.Parse throws FormatException on a non-numeric argument, and passing null
                // leaves XCompressThread without an XSuper check.
                foreach (string Code in thread.Execute(int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]), new ContainsFilter(args[4]), null))
                    Console.WriteLine(Code);
                return 0;
            }
            Console.Error.WriteLine("usage: help NAME | fetch FILE | scan INDEX START COUNT TEXT");
            return 2;
        }
    }
}
