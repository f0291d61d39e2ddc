/*
 * Describes a configuration section holding a list of listener elements, each read from attributes
 * such as type, port, user and security settings. The list is the section's default collection, so
 * listener elements sit directly inside the section. ServerList creates a Listener for each entry
 * and keys it by port.
 */
using System;
using System.Configuration;

namespace TextchatServer
{
    public class ServerConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("", IsRequired = true, IsDefaultCollection = true)]  //DefaultCollection = name is ignored, read from file name
        public ServerList Instances
        {
            get { return (ServerList)this[""]; }
            set { this[""] = value; }
        }



        /// <summary>
        /// With opt-in serialization only members marked JsonProperty are written, so UName and Pwd
        /// never appear in a listener's JSON output.
        /// </summary>
        [Newtonsoft.Json.JsonObject(Newtonsoft.Json.MemberSerialization.OptIn)] // the element's own members don't serialize under Mono
        public class Listener : ConfigurationElement
        {
            /// <summary>
            /// type, port and user are required, so the configuration system raises an error when
            /// an element lacks any of them.
            /// </summary>
            [ConfigurationProperty("type", IsRequired = true)]
            [Newtonsoft.Json.JsonProperty]
            public String Type
            {
                get { return (String)this["type"]; }
                set { this["type"] = value; }
            }


            [ConfigurationProperty("port", IsRequired = true)]
            [Newtonsoft.Json.JsonProperty]
            public int Port
            {
                get { return (int)this["port"]; }
                set { this["port"] = value; }
            }

            [ConfigurationProperty("user", IsRequired = true)]
            [Newtonsoft.Json.JsonProperty]
            public string User
            {
                get { return (string)this["user"]; }
                set { this["user"] = value; }
            }


            /// <summary>
            /// Optional attributes: is-secure falls back to false, and clientname, cert-thumb,
            /// uname and pwd fall back to null when absent.
            /// </summary>
            [ConfigurationProperty("is-secure", DefaultValue = false)]
            [Newtonsoft.Json.JsonProperty]
            public bool IsSecure
            {
                get
                {
                    return (bool)this["is-secure"];
                }
                set
                {
                    this["is-secure"] = value;
                }
            }

            [ConfigurationProperty("clientname", DefaultValue = null)]
            [Newtonsoft.Json.JsonProperty]
            public string ClientName
            {
                get
                {
                    return (string)this["clientname"];
                }
                set
                {
                    this["clientname"] = value;
                }
            }

            [ConfigurationProperty("cert-thumb", DefaultValue = null)]
            [Newtonsoft.Json.JsonProperty]
            public string Cert
            {
                get
                {
                    return (string)this["cert-thumb"];
                }
                set
                {
                    this["cert-thumb"] = value;
                }
            }

            [ConfigurationProperty("uname", DefaultValue = null)]
            public string UName
            {
                get
                {
                    return (string)this["uname"];
                }
                set
                {
                    this["uname"] = value;
                }
            }

            [ConfigurationProperty("pwd", DefaultValue = null)]
            public string Pwd
            {
                get
                {
                    return (string)this["pwd"];
                }
                set
                {
                    this["pwd"] = value;
                }
            }
        }


        public class ServerList : ConfigurationElementCollection
        {
            protected override ConfigurationElement CreateNewElement()
            {
                return new Listener();
            }

            /// <summary>
            /// Listeners are told apart by port, so two elements with the same port map to one key.
            /// </summary>
            protected override Object GetElementKey(ConfigurationElement element)
            {
                return ((Listener)element).Port;  //can be anything, using port
            }
        }

    }
}
