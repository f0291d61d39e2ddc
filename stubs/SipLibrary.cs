// Stand-in for the outside "SipLibrary", which places a SIP call to the PBX (a device, not rebuilt here).
// It keeps the PBX addresses and ports, "places" a call only when a PBX address is set, and a call's
// Monitor() blocks until End() and then answers 0 (ended by the customer's side).
using System.Threading;

namespace SipLibrary
{
    public class AgentRoute
    {
        private static readonly Logger.Logger log = new Logger.Logger(typeof(AgentRoute));
        private static string s_Pbx1Address, s_Pbx2Address;
        private static int s_Pbx1Port, s_Pbx2Port;

        private readonly ManualResetEvent m_Ended = new ManualResetEvent(false);

        public static void SetProperties(string localAddr1, string localPort1, string pbxAddr1, int pbxPort1,
            string localAddr2, string localPort2, string pbxAddr2, int pbxPort2)
        {
            s_Pbx1Address = pbxAddr1; s_Pbx1Port = pbxPort1;
            s_Pbx2Address = pbxAddr2; s_Pbx2Port = pbxPort2;
            log.Info("PBX set to " + pbxAddr1 + ":" + pbxPort1 + ", " + pbxAddr2 + ":" + pbxPort2);
        }

        public static AgentRoute CreateInstance()
        {
            return new AgentRoute();
        }

        public bool Start(string sid, string extension, string ucid, out string[] agents, string json)
        {
            agents = new string[0];
            string pbx = !string.IsNullOrEmpty(s_Pbx1Address) ? s_Pbx1Address + ":" + s_Pbx1Port
                : !string.IsNullOrEmpty(s_Pbx2Address) ? s_Pbx2Address + ":" + s_Pbx2Port : null;
            if (pbx == null)
            {
                log.Warn("No PBX address set, call for " + sid + " not placed");
                return false;
            }
            m_Ended.Reset();
            log.Info("Call placed to " + pbx + ": sid=" + sid + " ext=" + extension + " ucid=" + ucid + " data=" + json);
            return true;
        }

        public int Monitor()
        {
            m_Ended.WaitOne();
            return 0;
        }

        public void End()
        {
            m_Ended.Set();
        }
    }
}
