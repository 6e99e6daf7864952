// Starts the game at its first scene and reads the player's lines from standard input, one a line.
using System;

namespace Play
{
    public static class Program
    {
        public static void Main()
        {
            Game.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (Console.IsInputRedirected) Console.WriteLine("> " + line);
                if (!Game.Do(line)) break;
            }
        }
    }
}
