// The start: does Unity's part for the game (see README).
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("host: the game's scenes are not in the build yet");
            return 0;
        }
    }
}
