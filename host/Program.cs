/*
 * The start: runs the game from its first scene and reads commands from standard input, one a
 * line: click NAME, hold NAME, slide NAME VALUE, key KEY, wait SECONDS, screen, quit. "--log"
 * shows the game's own Debug.Log lines on the error stream.
 */
using System;
using System.Linq;

namespace RensaNix.CatRun.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            UnityEngine.Debug.Verbose = args.Contains("--log");
            var host = new GameHost();
            host.Start();
            string line;
            while (!host.Quit && (line = Console.ReadLine()) != null)
            {
                foreach (string output in host.Execute(line)) Console.WriteLine(output);
            }
            return 0;
        }
    }
}
