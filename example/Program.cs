// The engine's part for a run: reads commands from the file named on the command line, else from standard input,
// and carries them out on the game's scripts (see README.md for the command language).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            EngineLoop.Output = Console.WriteLine;
            var runner = new Runner();
            string script = args.Length > 0 ? File.ReadAllText(args[0]) : Console.In.ReadToEnd();
            runner.Run(script);
            return runner.Errors == 0 ? 0 : 1;
        }
    }
}
