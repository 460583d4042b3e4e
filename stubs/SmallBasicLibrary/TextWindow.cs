// Stand-in for Microsoft's Small Basic library (Microsoft.SmallBasic.Library): only what
// src/_SmallBasicProgram.cs calls, written for this project from those calls. The terminal
// plays the text window.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class TextWindow
    {
        /// <summary>The window shows once it is written to or read from, until Hide.</summary>
        private static bool visible;

        public static void Write(Primitive data)
        {
            visible = true;
            Console.Write(data.ToString());
        }

        public static void WriteLine(Primitive data)
        {
            visible = true;
            Console.WriteLine(data.ToString());
        }

        /// <summary>Returns the whole line typed.</summary>
        public static Primitive Read()
        {
            return ReadLineOrClose();
        }

        /// <summary>Returns the number typed on a line; a line that is no number is read again.</summary>
        public static Primitive ReadNumber()
        {
            while (true)
            {
                if (ReadLineOrClose().TryGetNumber(out decimal number))
                {
                    return number;
                }
            }
        }

        /// <summary>At the end of input the program ends, as it would when the window is closed.</summary>
        private static Primitive ReadLineOrClose()
        {
            visible = true;
            string line = Console.ReadLine();
            if (line == null)
            {
                Environment.Exit(0);
            }

            return line;
        }

        /// <summary>Clears the terminal; output that goes to a pipe or file is left as it is.</summary>
        public static void Clear()
        {
            if (!Console.IsOutputRedirected)
            {
                Console.Clear();
            }
        }

        public static void Hide()
        {
            visible = false;
        }

        /// <summary>Waits for a key while the window is shown; piped input gives a line instead.</summary>
        public static void PauseIfVisible()
        {
            if (!visible)
            {
                return;
            }

            Console.WriteLine("Press any key to continue...");
            if (Console.IsInputRedirected)
            {
                Console.ReadLine();
            }
            else
            {
                Console.ReadKey(true);
            }
        }
    }
}
