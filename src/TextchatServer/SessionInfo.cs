/*
 * Holds one chat session's settings and its JSON details, and hands customer-specific work to a
 * handler object chosen per session. The handler types are registered once through the two static
 * Set...HandlerClass methods. DecodeSessionDetails then parses the session JSON, applies the
 * enable_* switches and picks the social-media or chat type from comm_path. It builds the handler
 * with this SessionInfo and lets it decode the remaining fields. The delegating methods all go
 * through m_SelectedHandler, so they only work once DecodeSessionDetails has run, and m_Job stays
 * as the session's JSON, which can be extended and written back out.
 */
using System;
using System.Collections.Generic;
using Logger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TpmsInterconnect;
using RConfigProvider;
using System.Runtime.CompilerServices;

namespace TextchatServer
{
    public class SessionInfo
    {
        private static Logger.Logger _log = new Logger.Logger(typeof(SessionInfo));
        protected Logger.Logger log { get { return _log; } }
        public MonitorCollection.Key BoundMonitor { get; set; }
        public MonitorCollection.Dialer Dialer { get; set; }
        public ExtServiceCalls ExtCall;

        public string Skill { get; set; }
        public int ShortSid { get; set; }
        public string AgentId { get; set; } = "_INVALID_AGENT_ID_";
        public string SessionId { get; set; }
        public string VaSessionId { get; set; }
        public string CommPath { get; set; }
        public string ChatMode { get; set; } = "text";

        public bool EnableVdnExtCall { get; set; }
        public bool EnableAutoCB { get; set; }
        public bool EnableSipCall { get; set; }
        public bool EnableCSOCheck { get; set; }
        public bool EnableAutoResp { get; set; }
        public bool EnableBuiltInAgent { get; set; }
        public bool EnableVDNExt { get; set; }
        public bool ParamsEncrypted { get; set; }
        public bool Bridged { get; set; } = false;
        public string m_EnableVDNSvcCall { get; set; }

        internal AbstractSessionHandler m_SelectedHandler;
        /// <summary>
        /// These items are read once, when the class is first used; the constructor copies their
        /// values into each new session.
        /// </summary>
        private static ConfigStore.ConfigItem config_EnableSipCall = ConfigStore.Instance.GetOrSet("enable.sipcall", "true", "bool"),
            config_EnableEncrypt = ConfigStore.Instance.GetOrSet("enable.decrypt", "true", "bool");
        private static Type m_ChatClass, m_SocialMediaClass;
        public SessionInfo(ExtServiceCalls extCalls)
        {
            // The chained assignment sets four switches to true as defaults, and the next lines
            // overwrite EnableSipCall from enable.sipcall. A setting counts as on only when its
            // value is exactly "true".
            EnableSipCall = EnableVdnExtCall = EnableAutoCB = EnableCSOCheck = true;
            EnableAutoResp = false;
            EnableBuiltInAgent = false;
            EnableSipCall = (config_EnableSipCall.value == "true");
            ParamsEncrypted = (config_EnableEncrypt.value == "true");
            var ret = ConfigStore.Instance.GetOrSet("enable.vdnExtension", "true", "bool");
            EnableVDNExt = (ret.value == "true");

            ExtCall = extCalls;
        }

        public static bool SetChatInfoHandlerClass(string name, string dll)
        {
            _log.Debug("SetChatInfoHandlerClass name-" + name + ", dll-" + dll);
            // name and dll are joined as "name, dll" to form an assembly-qualified type name;
            // Type.GetType returns null when that name cannot be resolved.
            m_ChatClass = Type.GetType(name + ", " + dll);
            if (m_ChatClass == null)
            {
                _log.Error("Type is null");
                throw new Exception(name + ", " + dll + " is not valid");
            }
            // Building and discarding one instance makes a bad type fail here at registration
            // rather than on the first session: either one without a constructor taking a
            // SessionInfo, or one that is not an AbstractSessionHandler.
            CreateObjectByClassName(m_ChatClass, new SessionInfo(null));
            return true;
        }

        public static bool SetSocialMediaInfoHandlerClass(string name, string dll)
        {
            m_SocialMediaClass = Type.GetType(name + ", " + dll);
            if (m_SocialMediaClass == null)
            {
                _log.Error("Type is null");
                throw new Exception(name + ", " + dll + " is not valid");
            }
            CreateObjectByClassName(m_SocialMediaClass, new SessionInfo(null));
            return true;
        }

        public AbstractSessionHandler GetHandler()
        {
            return m_SelectedHandler;
        }

        public static AbstractSessionHandler CreateObjectByClassName(Type type, SessionInfo info)
        {
            return (AbstractSessionHandler)Activator.CreateInstance(type, info);
        }
        /// <summary>
        /// Until DecodeSessionDetails sets m_SelectedHandler, this and the other delegating methods
        /// call through a null handler; here the resulting exception is logged and turned into
        /// false.
        /// </summary>
        public virtual bool MakeUserCallBackRequest(ExtServiceCalls.CbReqType type, string number, string time)
        {
            try
            {
                return m_SelectedHandler.MakeUserCallBackRequest(type, number, time);
            }
            catch (Exception ex)
            {
                loge("exception caught at MakeUserCallBackRequest", ex);
                return false;
            }
        }
        public virtual bool MakeAutoCallBackRequest(string reason)
        {
            try
            {
                return m_SelectedHandler.MakeAutoCallBackRequest(reason);
            }
            catch (Exception ex)
            {
                loge("exception caught at MakeAutoCallBackRequest", ex);
                return false;
            }
        }
        public virtual VDNDetails GetExtension()
        {
            try
            {
                return m_SelectedHandler.GetExtension();
            }
            catch (Exception ex)
            {
                log.Error("Error GetExtension", ex);
                // A VDN of -1 tells the caller that the lookup failed.
                return new VDNDetails() { VDN = -1 };
            }
        }
        /// <summary>
        /// Unlike the callback methods, this one logs a failure and then passes it on to the
        /// caller.
        /// </summary>
        public virtual string GetCustomerId()
        {
            try
            {
                return m_SelectedHandler.GetCustomerId();
            }
            catch (Exception ex)
            {
                loge("exception caught at GetCustomerId", ex);
                throw ex;
            }
        }

        protected virtual void _decodeCustomDetails(JObject job)
        {
            try
            {
                // Always passes bValidate false, so a handler such as XSessionInfo runs each value
                // through its ParseParam.
                m_SelectedHandler._decodeCustomDetails(job, false);
            }
            catch (Exception ex)
            {
                loge("exception caught at _decodeCustomDetails", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Call this only after both handler types are registered, since both Type fields are used
        /// without a check, and after s_bTestAppEncOvrd has been assigned. Invalid JSON, or an
        /// enable_* value that cannot convert to bool, throws out of this method before any handler
        /// is created.
        /// </summary>
        public void DecodeSessionDetails(string content, string sessionId, int shortSid)
        {
            m_Job = JObject.Parse(content);
            ShortSid = shortSid;
            SessionId = sessionId;
            logd("SipId = " + ShortSid.ToString());
            // The mere presence of appt_ovrd turns off parameter decryption, whatever its value;
            // the key itself stays in m_Job.
            var token = m_Job["appt_ovrd"];
            if (token != null)
            {
                ParamsEncrypted = false;
            }
            token = m_Job["enable_extvdn"];
            if (token != null)
            {
                EnableVdnExtCall = token.ToObject<bool>();
                // Each enable_* switch is removed once read, so it is neither handed to the
                // handler nor written out by EncodeSessionDetails.
                m_Job.Remove("enable_extvdn");
            }
            token = m_Job["enable_autocb"];
            if(token != null)
            {
                EnableAutoCB = token.ToObject<bool>();
                m_Job.Remove("enable_autocb");
            }
            token = m_Job["enable_sipcall"];
            if(token != null)
            {
                EnableSipCall = token.ToObject<bool>();
                m_Job.Remove("enable_sipcall");
            }
            token = m_Job["enable_csocheck"];
            if(token != null)
            {
                EnableCSOCheck = token.ToObject<bool>();
                m_Job.Remove("enable_csocheck");
            }
            token = m_Job["enable_autoresp"];
            if(token != null)
            {
                EnableAutoResp = token.ToObject<bool>();
                m_Job.Remove("enable_autoresp");
            }
            // plainParams is honoured only when the test-override setting is "true"; otherwise the
            // key is left in m_Job.
            if(s_bTestAppEncOvrd.value == "true")
            {
                object plain = m_Job["plainParams"];
                if(plain != null)
                {
                    ParamsEncrypted = false;
                    logd("Plain params");
                    m_Job.Remove("plainParams");
                }
            }
            token = m_Job["vachatid"];
            if(token != null)
            {
                logd("VaSessionId = " + token.ToString());
                VaSessionId = token.ToString();
            }
            token = m_Job["chatmode"];
            if (token != null)
            {
                logd("Received Chat mode:" + m_Job["chatmode"].ToString());
                // The mode is stored lower-cased, so "Video" becomes "video"; handlers pass this
                // form on for the extension lookup.
                ChatMode = token.ToString().ToLower();
            }
            token = m_Job["comm_path"];
            // Only the exact value "smm" selects the social-media type; an absent comm_path, or
            // any other value, gets the chat type.
            if(token?.ToString() == "smm")
            {
                m_SelectedHandler = CreateObjectByClassName(m_SocialMediaClass, this);
            }
            else
            {
                m_SelectedHandler = CreateObjectByClassName(m_ChatClass, this);
            }
            m_SelectedHandler.ShortSid = ShortSid;
            // An absent comm_path is recorded as "-".
            CommPath = token?.ToString() ?? "-";
            try
            {
                // Custom fields are decoded last, after the enable_* keys have been removed from
                // m_Job.
                _decodeCustomDetails(m_Job);
            }
            catch(Exception ex)
            {
                loge("Error in decoding custom info", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Returns the JSON as decoding left it, plus anything added through
        /// AppendCustomSessionInfo.
        /// </summary>
        public virtual string EncodeSessionDetails()
        {
            return m_Job.ToString();
        }
        /// <summary>
        /// Adds the key, or replaces its value when the key already exists; m_Job must have been
        /// parsed before this is called.
        /// </summary>
        public virtual void AppendCustomSessionInfo(string name, string value)
        {
            var token = m_Job[name];
            if(token == null)
                m_Job.Add(name, value);
            else
                m_Job[name] = value;
        }
        public JObject m_Job;
        public void SetAgentId(string agentId)
        {
            AgentId = agentId;
        }
        /// <summary>
        /// Follows the same add-or-replace rule as the string overload, but for structured values.
        /// </summary>
        public virtual void AppendCustomSessionInfo(string name, JToken value)
        {
            var token = m_Job[name];
            if (token == null)
                m_Job.Add(name, value);
            else
                m_Job[name] = value;
        }
        /// <summary>
        /// Every log helper puts the session's short id in braces before the message, so ShortSid
        /// 42 gives "{42} message".
        /// </summary>
        public void logi(string msg)
        {
            log.Info("{" + ShortSid + "} " + msg);
        }
        public void logd(string msg)
        {
            log.Debug("{" + ShortSid + "} " + msg);
        }
        public void loge(string msg, Exception ex)
        {
            log.Error("{" + ShortSid + "} " + msg, ex);


        }
        public void loge(string msg)
        {
            log.Error("{" + ShortSid + "} " + msg);
        }
        public void logw(string msg)
        {
            log.Warn("{" + ShortSid + "} " + msg);
        }
        /// <summary>
        /// Test switch that DecodeSessionDetails reads to decide whether plainParams counts. It is
        /// static and must be assigned before any session is decoded.
        /// </summary>
        public static ConfigStore.ConfigItem s_bTestAppEncOvrd;

    }
}
