/*
 * Hands out a shared lock object per string key, bucketing keys by hash so that different keys may
 * share one object.
 */
using System.Collections.Concurrent;

namespace TextchatServer
{
    internal class LockObjectPool
    {
        private ConcurrentDictionary<int, object> _pool;

        public LockObjectPool()
        {
            _pool = new ConcurrentDictionary<int, object>();
        }

        public object this[string key]
        {
            get
            {
                object item;
                // The remainder keeps the sign of the hash, so indices run from -8191 to 8191.
                int hash_index = (key.GetHashCode() % 8192);
                if (!_pool.TryGetValue(hash_index, out item))
                {
                    item = _pool.GetOrAdd(hash_index, new object());
                }
                return item;
            }
        }
    }

}
