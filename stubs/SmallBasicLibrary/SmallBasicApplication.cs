// Stand-in for Microsoft's Small Basic library (Microsoft.SmallBasic.Library): only what
// src/_SmallBasicProgram.cs calls, written for this project from those calls.
using System;

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        /// <summary>A terminal needs no set-up before the program runs.</summary>
        public static void BeginProgram()
        {
        }

        /// <summary>Makes sure all that the program wrote has reached the terminal.</summary>
        public static void EndProgram()
        {
            Console.Out.Flush();
        }
    }
}
