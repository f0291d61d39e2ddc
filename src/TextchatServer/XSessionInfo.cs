using Logger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TpmsInterconnect;
using ExtService;
using RConfigProvider;

namespace TextchatServer
{
    class XSessionInfo
    {
        public XSessionInfo()
        {
            EnableSipCall = EnableVdnExtCall = EnableAutoCB = EnableCSOCheck = true;
            EnableAutoResp = false;
        }
        public string Salute { set; get; }

        public string Name { set; get; }

        public string NRIC { set; get; }

        public string CustSeg { set; get; }

        public string CustSubSeg { set; get; }

        public string Cif { set; get; }

        public string Lang { set; get; }
        public string AuthType { set; get; }
        public string CallStatus { set; get; }
        public string Intent { set; get; }
        public string RegNo1 { set; get; }
        public string RegNo2 { set; get; }
        public string CustEntType { set; get; }
        public string VaSessionId { set; get; }
        public string ChatHistory { set; get; }

        public bool EnableVdnExtCall { get; set; }
        public bool EnableAutoCB { get; set; }
        public bool EnableSipCall { get; set; }
        public bool EnableCSOCheck { get; set; }
        public bool EnableAutoResp { get; set; }
        public string Skill { get; set; }
        public int ShortSid { get; set; }
        public string AgentId { get; set; }
        public string SessionId { get; set; }
    }
}
