/*
 * Holds a license record as settable properties with no behavior of its own. Only the
 * TcommServerComponents section has a concrete type. Most other component sections are typed as
 * object, so any value fits there and readers must cast or inspect it themselves.
 */
using System;

namespace TextchatServer
{
    public class LicenseServerResponse
    {
        public object AgentScripting { get; set; }
        public object AgentVideoPopComponents { get; set; }
        public object CampaignManager { get; set; }
        public string ContactDetails { get; set; }
        public object DialerComponents { get; set; }
        public object EmailManagerComponent { get; set; }
        public string Hostname { get; set; }
        public string IPAdddress { get; set; }
        public object InteractionWorkflow { get; set; }
        public object LicenseKey { get; set; }
        public string MacAdddress { get; set; }
        public object MediaRecorderComponents { get; set; }
        public object MediaServerComponents { get; set; }
        public object MediaServerProxyComponents { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset issue time reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime ServerLicenseIssueDateTime { get; set; }
        public string ServerLicenseIssuedto { get; set; }
        public string ServiceStatus { get; set; }
        public object TcommProxyComponents { get; set; }
        public TcommServerComponents TcommServerComponents { get; set; }
        public object TmacComponent { get; set; }
    }
}
