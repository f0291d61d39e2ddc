/*
 * Copies every entry of one concurrent dictionary into another; where a key exists in both, the
 * value from merge overwrites the existing one.
 */
using System.Collections.Concurrent;

namespace TextchatServer
{
    public static class DictionaryExtensionMethods
    {
        public static void Merge<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> me,
                              ConcurrentDictionary<TKey, TValue> merge)
        {
            foreach (var item in merge)
            {
                me[item.Key] = item.Value;
            }
        }
    }
}
