/*
 * Lazily splits a sequence into consecutive lists of at most chunkSize elements; because the
 * method is an iterator, the argument check runs only when enumeration starts.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Utility
{
    public static class IEnumerableExtension
    {
        /// <summary>
        /// Splits an IEnumerable into subsets.
        /// </summary>
        /// <param name="chunkSize">Maximum number of elements in each chunk</param>
        /// <returns>list of each chunk</returns>
        public static IEnumerable<IEnumerable<T>> SplitIntoChunks<T>(this IEnumerable<T> fullList, int chunkSize)
        {
            if (fullList == null ||
                chunkSize <= 0)
            {
                throw new System.ArgumentException();
            }

            int count = 0;
            List<T> chunk = new List<T>(chunkSize);

            foreach (T element in fullList)
            {
                // True only when the current chunk is full: five items with size 2 give [a,b],
                // [c,d], [e]. An empty source still yields one empty chunk.
                if (count++ == chunkSize)
                {
                    yield return chunk;
                    chunk = new List<T>(chunkSize);
                    count = 1;
                }
                chunk.Add(element);
            }

            yield return chunk;
        }
    }
}
