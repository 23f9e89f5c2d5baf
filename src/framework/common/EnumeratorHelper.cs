/*
 * Counts the items of any non-generic sequence by enumerating it once to the end.
 */
using System.Collections;

namespace com.mivenia.framework.common
{
    public static class EnumeratorHelper
    {
        public static int Count(IEnumerable items)
        {
            var count = 0;
            foreach (var item in items)
            {
                count++;
            }
            return count;
        }
    }
}
