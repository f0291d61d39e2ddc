/*
 * Declares an empty class whose only constructor does nothing.
 */
using Logger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RConfigProvider;

namespace TextchatServer
{
    class TPRelay
    {
        public TPRelay()
        {
        }
    }
}
