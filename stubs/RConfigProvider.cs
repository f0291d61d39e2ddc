// Stand-in for the outside remote-configuration library "RConfigProvider".
// ConfigStore keeps the items of a plain key=value file (appSettings "rconfig.file", default configstore.txt).
// Listener.StartOne opens a TCP port on which an operator reads and changes items at run time, one command a line:
//   get KEY          -> "KEY=VALUE", or "ERR no such item"
//   set KEY VALUE    -> "OK" (validators ran, value changed and saved to the file), or "ERR <validator's message>"
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RConfigProvider
{
    public class ConfigStore
    {
        private static readonly ConfigStore s_Instance = new ConfigStore();
        private readonly ConcurrentDictionary<string, ConfigItem> m_Items = new ConcurrentDictionary<string, ConfigItem>();

        public static ConfigStore Instance { get { return s_Instance; } }

        public string FilePath { get; private set; }

        private ConfigStore()
        {
            FilePath = Path.GetFullPath(ConfigurationManager.AppSettings["rconfig.file"] ?? "configstore.txt");
            Init();
        }

        public void Init()
        {
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0 || line.TrimStart().StartsWith("#")) continue;
                string key = line.Substring(0, eq).Trim();
                m_Items.GetOrAdd(key, k => new ConfigItem(null)).value = line.Substring(eq + 1).Trim();
            }
        }

        public ConfigItem Get(string key)
        {
            ConfigItem item;
            if (!m_Items.TryGetValue(key, out item))
            {
                throw new KeyNotFoundException("Config item '" + key + "' not found");
            }
            return item;
        }

        public ConfigItem GetOrSet(string key, string defaultValue, string type = null)
        {
            ConfigItem item = m_Items.GetOrAdd(key, k => new ConfigItem(defaultValue));
            if (type != null) item.Type = type;
            return item;
        }

        internal string Change(string key, string newValue)
        {
            ConfigItem item;
            if (!m_Items.TryGetValue(key, out item)) return "no such item";
            if ((item.Type == "bool" && newValue != "true" && newValue != "false")
                || (item.Type == "uint" && !uint.TryParse(newValue, out _)))
            {
                return "value must be a " + item.Type;
            }
            foreach (var validator in item.Validators)
            {
                Tuple<bool, string> result = validator(newValue);
                if (!result.Item1) return result.Item2;
            }
            item.value = newValue;
            lock (this)
            {
                File.WriteAllLines(FilePath, m_Items.OrderBy(i => i.Key).Select(i => i.Key + "=" + i.Value.value));
            }
            return null;
        }

        public class ConfigItem
        {
            internal readonly List<Func<string, Tuple<bool, string>>> Validators = new List<Func<string, Tuple<bool, string>>>();
            internal string Type;

            internal ConfigItem(string value)
            {
                this.value = value;
            }

            public string value { get; set; }

            public void AddValidator(Func<string, Tuple<bool, string>> validator)
            {
                Validators.Add(validator);
            }
        }
    }

    public static class Listener
    {
        private static readonly Logger.Logger log = new Logger.Logger(typeof(Listener));
        private static readonly ConcurrentDictionary<int, TcpListener> s_Listeners = new ConcurrentDictionary<int, TcpListener>();

        public static void StartOne(int port, string appName)
        {
            if (s_Listeners.ContainsKey(port)) return;
            TcpListener listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            s_Listeners[port] = listener;
            log.Info("rconfig listener of '" + appName + "' on port " + port);
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true })
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Trim().Split(new[] { ' ' }, 3);
                    try
                    {
                        if (parts[0] == "get" && parts.Length == 2)
                        {
                            writer.WriteLine(parts[1] + "=" + ConfigStore.Instance.Get(parts[1]).value);
                        }
                        else if (parts[0] == "set" && parts.Length >= 2)
                        {
                            string refused = ConfigStore.Instance.Change(parts[1], parts.Length == 3 ? parts[2] : "");
                            writer.WriteLine(refused == null ? "OK" : "ERR " + refused);
                        }
                        else
                        {
                            writer.WriteLine("ERR unknown command, use 'get KEY' or 'set KEY VALUE'");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer.WriteLine("ERR " + ex.Message);
                    }
                }
            }
        }
    }
}
