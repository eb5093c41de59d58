// Stand-in for the phone, as a console program: `FinderPhone [WIDTH HEIGHT]` (default 480 800,
// portrait; chosen) starts DralelinFinder, prints its first screen, then reads one command a line
// from standard input until `quit` or the end of input, printing the screen after each.
using System;
using System.Globalization;

namespace FinderPhone
{
    public static class Program
    {
        public static void Main(string[] aArgs)
        {
            double width = aArgs.Length > 1 ? double.Parse(aArgs[0], CultureInfo.InvariantCulture) : 480;
            double height = aArgs.Length > 1 ? double.Parse(aArgs[1], CultureInfo.InvariantCulture) : 800;
            using (Phone phone = new Phone())
            {
                Console.Write(phone.Start(width, height));
                Console.WriteLine(Phone.Help);
                string command;
                while ((command = Console.ReadLine()) != null && command.Trim() != "quit")
                {
                    Console.Write(phone.Run(command));
                }
            }
        }
    }
}
