// Stand-in for the control processor's SIMPL+ runtime: the library functions that the modules call.
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) { return value != 0; }

        public static ushort BoolToInt(bool value) { return (ushort)(value ? 1 : 0); }

        /// <summary>Holds the calling thread for the given hundredths of a second.</summary>
        public static void Delay(int hundredths) { Thread.Sleep(hundredths * 10); }

        /// <summary>
        /// Blocks until the delimiter is in the buffer, then removes and returns the text up to and
        /// including it.
        /// </summary>
        public static string Gather(string delimiter, BufferInput buffer) { return buffer.Gather(delimiter); }
    }
}
