/*
 * Wraps the string content of an MSMsg. GetInnerMessage builds a fresh MSMsg carrying only that
 * content, with session id 0 and no other fields of the original.
 */
using TpmsInterconnect;
using Newtonsoft.Json;
using Logger;
using System.Web.Script.Serialization;

namespace TextchatServer
{
    internal class Message
    {
        private string _stringContent = null;
        public Message(MSMsg msg)
        {
            _stringContent = msg.StringContent;
        }

        public string StringContent
        {
            get { return _stringContent; }
            set { _stringContent = value; }
        }

        public MSMsg GetInnerMessage()
        {
            MSMsg innerMsg = new MSMsg();
            innerMsg.SessionId = 0;
            innerMsg.StringContent = this.StringContent;
            return innerMsg;
        }
    }
}
