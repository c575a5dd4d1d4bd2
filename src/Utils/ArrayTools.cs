using System.Linq;

namespace Raltanex.Utils
{
    public static class ArrayTools
    {
        /// <summary>
        /// True when both arrays hold the same bytes in the same order.
        /// </summary>
        public static bool CompareArrays(byte[] first, byte[] second)
        {
            return first.SequenceEqual(second);
        }
    }
}
