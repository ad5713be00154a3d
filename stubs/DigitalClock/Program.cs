// A plain stand-in for DigitalClock.exe, the main program that 打开主界面 starts: it prints the
// arguments it received and writes them to DigitalClock.log beside itself.
using System;
using System.IO;

namespace DigitalClock
{
    static class Program
    {
        static void Main(string[] args)
        {
            string line = "DigitalClock started with: " + string.Join(" ", args);
            Console.WriteLine(line);
            File.WriteAllText("DigitalClock.log", line);
        }
    }
}
