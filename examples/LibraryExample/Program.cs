// Uses the editor's Library as another program would: opens a chart, gives it input, runs it,
// prints what it wrote, then generates code from it and exports it as an SVG picture.
using System;
using System.IO;
using Flowgorithm;

namespace LibraryExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            string chart = args.Length > 0 ? args[0] : "sample.fprg";
            if (!Library.Open(chart))
            {
                Console.Error.WriteLine("Cannot open " + chart);
                return 1;
            }

            // one value for each Input shape, in order
            Library.Input = "Ada, 36";
            Library.RunResult result = Library.Run(10);
            for (int i = 0; i < Library.ConsoleCount; i++)
            {
                Library.ConsoleItem item = Library.ConsoleGet(i);
                Console.Write(item.Newline ? item.Text + Environment.NewLine : item.Text);
            }
            Console.WriteLine("Run result: " + result.Code + (result.Details == "" ? "" : " (" + result.Details + ")"));

            Console.WriteLine();
            Library.Code code = Library.GenerateCode("python");
            for (int i = 0; i < code.Count; i++)
                Console.WriteLine(new string(' ', code[i].Indent * 4) + code[i].Text);

            string svg = Path.ChangeExtension(chart, ".svg");
            Library.ExportSVG("Main", svg, true);
            Console.WriteLine();
            Console.WriteLine("Chart exported to " + svg);
            return result.Code == Library.ErrorCode.Ok ? 0 : 2;
        }
    }
}
