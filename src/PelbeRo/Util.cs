/*
 * Adds an array extension that returns a copy with one element removed.
 */
using System;

namespace PelbeRo
{
    public static class Util
    {
        /// <summary>
        /// Copies the elements before and after index into an array one shorter, so [a,b,c] at
        /// index 1 gives [a,c]. An index outside the array returns null.
        /// </summary>
        public static T[] RemoveAt<T>(this T[] source,int index)
        {
            if (index > source.Length - 1) return null;
            try
            {
                T[] dest = new T[source.Length - 1];
                if (index > 0) Array.Copy(source, 0, dest, 0, index);
                if (index < source.Length - 1) Array.Copy(source, index + 1, dest, index, source.Length - index - 1);                
                return dest;
            }
            catch { }
            return null;
        }
    }
}
