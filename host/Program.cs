// The start: loads the game and runs the commands typed on standard input.
using System;
using System.Linq;
using UnityEngine;

namespace GameHost
{
    public static class Program
    {
        public static void Main()
        {
            Engine.ErrorLogged += Print;
            Host.Start();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Console.Write(Host.Execute(line));
            }
        }

        static void Print(string error)
        {
            var lines = error.Split('\n').Select(l => l.Trim()).ToList();
            var at = lines.Skip(1).FirstOrDefault(l => l.StartsWith("at "));
            Console.WriteLine("error: " + lines[0] + (at != null ? " (" + at + ")" : ""));
        }
    }
}
