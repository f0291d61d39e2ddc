using Logger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ExtService;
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
