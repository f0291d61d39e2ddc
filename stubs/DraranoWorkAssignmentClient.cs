// Stand-in for the client of the outside work-assignment server ("DraranoWorkAssignmentClient").
// There is no work-assignment server here: the work items are kept in memory and both changes are logged.
using System.Collections.Concurrent;

namespace DraranoWorkAssignmentClient
{
    public static class WorkItemManager
    {
        private static readonly Logger.Logger log = new Logger.Logger(typeof(WorkItemManager));
        private static readonly ConcurrentDictionary<string, string> s_Items = new ConcurrentDictionary<string, string>();

        public static void AddWorkItemWithCustomerIdentifier(string name, string skill, string itemId, string channel,
            string description, string customerId, string data)
        {
            s_Items[channel + "/" + itemId] = data;
            log.Info("Work item added: " + name + " skill=" + skill + " id=" + itemId + " channel=" + channel + " customer=" + customerId + " data=" + data);
        }

        public static void RemoveWorkItemByItemIDAndChannel(string name, string itemId, string channel, string reason)
        {
            string data;
            bool removed = s_Items.TryRemove(channel + "/" + itemId, out data);
            log.Info("Work item " + (removed ? "removed: " : "not found: ") + name + " id=" + itemId + " channel=" + channel + " reason=" + reason);
        }
    }
}
