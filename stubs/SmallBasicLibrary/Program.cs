// Stand-in for Microsoft's Small Basic library (Microsoft.SmallBasic.Library): only what
// src/_SmallBasicProgram.cs calls, written for this project from those calls.
using System.Threading;

namespace Microsoft.SmallBasic.Library
{
    public static class Program
    {
        /// <summary>Waits the given number of milliseconds.</summary>
        public static void Delay(Primitive milliseconds)
        {
            Thread.Sleep((int)milliseconds.ToNumber());
        }
    }
}
