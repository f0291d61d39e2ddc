using System;
using System.Threading;

namespace TextchatServer
{
    // Hands out the short ids (customer "sip" ids) and the long session ids.
    public class IDPool
    {
        private const int FirstId = 10000, LastId = 99999;
        private static readonly IDPool _instance = new IDPool();
        private int m_LastId;

        public static IDPool Instance
        {
            get { return _instance; }
        }

        public bool Initialize()
        {
            m_LastId = new Random().Next(FirstId, LastId);
            return true;
        }

        // Short ids go round the range, so an id comes back only after all the others were handed out.
        public int GetNextId()
        {
            int id = Interlocked.Increment(ref m_LastId);
            if (id > LastId)
            {
                Interlocked.CompareExchange(ref m_LastId, FirstId, id);
                return GetNextId();
            }
            return id;
        }

        // The time to the millisecond and the short id: unique across restarts.
        public string GetUniqueSessionId(int shortId)
        {
            return DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + shortId.ToString();
        }
    }
}
