// Stand-in for Small Basic's runtime library (SmallBasicLibrary.dll): only what src/code.cs calls.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class TextWindow
    {
        public static void Write(Primitive data)
        {
            Console.Write(data);
        }

        public static void WriteLine(Primitive data)
        {
            Console.WriteLine(data);
        }

        public static Primitive Read()
        {
            string line = Console.ReadLine();
            if (line == null)
            {
                // At end of input this stub ends the process with exit code 0, while Small Basic's
                // own Read does not exit.
                Environment.Exit(0);
            }

            return line;
        }

        public static Primitive ReadNumber()
        {
            return new Primitive(Read().Number);
        }

        public static void PauseIfVisible()
        {
            Console.WriteLine("Press any key to continue...");
            if (Console.IsInputRedirected)
            {
                Console.Read();
            }
            else
            {
                Console.ReadKey(true);
            }
        }
    }
}
