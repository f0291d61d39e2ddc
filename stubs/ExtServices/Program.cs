// Stand-in for the outside web services that TextchatServer calls, as one small program on 127.0.0.1:
//   SOAP GetChatVDN / GetChatVDNEx (the VDN service): the VDN and timeout of an intent ("intent/chatmode" first)
//        from the data file, "N/A" for an intent it does not know;
//   GET /queue?qid=SKILL (the direct CSO request): the "direct" figures of the skill, bSuccess false when it has none;
//   SOAP GetQueueStatusForSkill (the agent server): the "tmac" figures of the skill, null when it has none;
//   SOAP RegisterRequest (the dialer): appends the request as a line to callbacks.txt beside it and answers count 1.
// Usage: mono ExtServices.exe PORT   (data: extservices.json beside the program)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ExtServices
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";
        private static string s_Folder;
        private static JObject s_Data;

        public static void Main(string[] args)
        {
            s_Folder = AppDomain.CurrentDomain.BaseDirectory;
            s_Data = JObject.Parse(File.ReadAllText(Path.Combine(s_Folder, "extservices.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("ExtServices listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Answer(ctx);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        private static void Answer(HttpListenerContext ctx)
        {
            string body;
            if (ctx.Request.HttpMethod == "GET" && ctx.Request.Url.AbsolutePath.EndsWith("/queue"))
            {
                var figures = (JObject)s_Data["direct"][ctx.Request.QueryString["qid"] ?? ""];
                body = JsonConvert.SerializeObject(figures == null
                    ? (object)new { iInstance = 1, bSuccess = false, sError = "unknown queue", oResult = (object)null }
                    : new { iInstance = 1, bSuccess = true, sError = "", oResult = new { AvailableAgentCount = figures["available"], CIQ = figures["inQueue"], QueueID = ctx.Request.QueryString["qid"], StaffedAgentCount = figures["staffed"] } });
                ctx.Response.ContentType = "application/json";
            }
            else
            {
                XElement call;
                using (var reader = new StreamReader(ctx.Request.InputStream)) call = XDocument.Parse(reader.ReadToEnd()).Root.Element(Soap + "Body").Elements().First();
                string[] args = call.Elements().Select(e => e.Value).ToArray();
                string method = call.Name.LocalName;
                XElement result = new XElement(Tempuri + (method + "Result"));
                if (method == "GetChatVDN" || method == "GetChatVDNEx")
                {
                    JToken vdn = (method == "GetChatVDNEx" ? s_Data["vdn"][args[0] + "/" + args[5]] : null) ?? s_Data["vdn"][args[0]];
                    XNamespace ns = "http://schemas.datacontract.org/2004/07/SOI_Callback_Service";
                    string number = vdn == null ? "N/A" : (string)vdn["vdn"];
                    if (method == "GetChatVDN") result.Value = number;
                    else result.Add(new XElement(ns + "Vdn", number), new XElement(ns + "VdnTimeout", vdn == null ? 0 : (int)vdn["timeout"]));
                }
                else if (method == "GetQueueStatusForSkill")
                {
                    JToken figures = s_Data["tmac"][args[0]];
                    XNamespace ns = "http://schemas.datacontract.org/2004/07/DataModel";
                    if (figures == null) result.Add(new XAttribute(XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance") + "nil", true));
                    else result.Add(new XElement(ns + "AgentAvailable", (int)figures["available"]), new XElement(ns + "AgentsStaffed", (int)figures["staffed"]), new XElement(ns + "CallsInQueue", (int)figures["inQueue"]));
                }
                else if (method == "RegisterRequest")
                {
                    File.AppendAllText(Path.Combine(s_Folder, "callbacks.txt"), string.Join(";", args) + Environment.NewLine);
                    result.Value = "1";
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                    return;
                }
                body = new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                    new XElement(Tempuri + (method + "Response"), result)))).ToString();
                ctx.Response.ContentType = "text/xml; charset=utf-8";
            }
            byte[] data = Encoding.UTF8.GetBytes(body);
            ctx.Response.OutputStream.Write(data, 0, data.Length);
        }
    }
}
