/*
 * Session handler that copies customer details from the session JSON into string properties and
 * uses them for the extension lookup and for callback requests through ExtCall. SessionInfo builds
 * it by reflection, passing its own instance, and then calls _decodeCustomDetails. Session-wide
 * values such as ChatMode, SessionId, Skill, AgentId and CommPath are read from m_sInfo, not from
 * the same-named properties in this class.
 */
using Logger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TpmsInterconnect;
using RConfigProvider;

namespace TextchatServer
{
    class XSessionInfo : AbstractSessionHandler
    {
        private static Logger.Logger _log = new Logger.Logger(typeof(XSessionInfo));
        protected override Logger.Logger log { get { return _log; } }

        public XSessionInfo(SessionInfo info) : base(info)
        {
            // Sets the flag properties declared in this class; the owning SessionInfo keeps its
            // own separate switches.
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

        // Fills the string properties from the customer's parameters of the same name (any case), decrypting them.
        // A requeue (bValidate) hands on the agent's JSON, whose values are not encrypted.
        public override void _decodeCustomDetails(JObject job, bool bValidate = false)
        {
            // Every public string property is eligible, including Skill, AgentId, SessionId and
            // VaSessionId, while bool and int properties fail the type check and are skipped. For
            // example, a JSON key "cif" fills Cif.
            foreach (var prop in GetType().GetProperties())
            {
                JToken token = job.GetValue(prop.Name, System.StringComparison.OrdinalIgnoreCase);
                if (prop.PropertyType == typeof(string) && token != null && token.Type != JTokenType.Null)
                {
                    prop.SetValue(this, bValidate ? token.ToString() : ParseParam(token.ToString()));
                }
            }
        }

        /// <summary>
        /// Returns null when the session JSON carried no Cif value.
        /// </summary>
        public override string GetCustomerId()
        {
            return Cif;
        }

        public override VDNDetails GetExtension()
        {
            return ExtCall.GetVDNExDetails(Intent, CustSeg, CustSubSeg, Lang, CustEntType, m_sInfo.ChatMode);
        }

        /// <summary>
        /// time is only logged; RecordCallback receives the number but not the time.
        /// </summary>
        public override bool MakeUserCallBackRequest(ExtServiceCalls.CbReqType type, string number, string time)
        {
            logi("Callback requested for " + time);
            return ExtCall.RecordCallback(m_sInfo.SessionId, number, Intent, m_sInfo.Skill, type, m_sInfo.AgentId, Cif, m_sInfo.CommPath);
        }

        /// <summary>
        /// The callback number is RegNo1 from the customer details.
        /// </summary>
        public override bool MakeAutoCallBackRequest(string reason)
        {
            logi("System callback, reason " + reason);
            return ExtCall.RecordCallback(m_sInfo.SessionId, RegNo1, Intent, m_sInfo.Skill, ExtServiceCalls.CbReqType.system, m_sInfo.AgentId, Cif, m_sInfo.CommPath);
        }
    }
}
