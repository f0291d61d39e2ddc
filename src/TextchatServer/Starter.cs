/*
 * Starts and stops the chat server, either as a console app or as a Windows service. Start(args,
 * config) chooses the mode. The parameterless Start loads configuration, wires the PBX address and
 * port settings into AgentRoute, initialises encryption and data access, and creates the Server
 * that Stop later shuts down. In console mode a command loop offers string and file encryption
 * helpers until end is typed, and performCall injects a test message through a test connection.
 */
using Logger;
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using TpmsInterconnect;
using RConfigProvider;
using SipLibrary;

namespace TextchatServer
{
    class Starter
    {
        private static Logger.Logger log = new Logger.Logger(typeof(Starter));

        /// <summary>
        /// Created by Start; Stop and performCall both use it, so both need a successful Start
        /// first.
        /// </summary>
        private static Server srvr = null;

        /// <summary>
        /// Kept static so the validators below can read the current values of the other PBX
        /// settings.
        /// </summary>
        public static ConfigStore.ConfigItem pbxaddr1;
        public static ConfigStore.ConfigItem pbxaddr2;
        public static ConfigStore.ConfigItem pbxport1;
        public static ConfigStore.ConfigItem pbxport2;
        public static ConfigStore.ConfigItem pbxvdn;

        public static void Start(string[] args, string config)
        {
            log.Info("Config file: " + config);

            // Console mode is chosen only when the first argument is exactly app. With any other
            // argument, or none, the process runs as a service, and the service's OnStart calls
            // the parameterless Start.
            if (args.Count() > 0 && args[0] == "app")
            {
                if (Start() == false)
                {
                    Console.WriteLine("Server init failed");
                    log.Debug("Server init failed");
                }
                else
                {
                    Console.WriteLine("Server started successfully");
                    log.Debug("Server started successfully");

                    string com;
                    do
                    {
                        com = Console.ReadLine();
                        // enc and dec pass one typed line through Crypt, and filedec decrypts a
                        // whole file's text. Decryption errors are printed and the loop continues.
                        if(com == "enc")
                        {
                            Console.WriteLine("Type the string to encrypt :");
                            string encin = Console.ReadLine();
                            encin = Crypt.Instance.Encrypt(encin);
                            Console.WriteLine(encin);
                        }
                        else if(com == "dec")
                        {
                            Console.WriteLine("Type the string to decrypt :");
                            string decin = Console.ReadLine();
                            try
                            {
                                decin = Crypt.Instance.Decrypt(decin);
                                Console.WriteLine(decin);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        }
                        else if(com == "filedec")
                        {
                            Console.WriteLine("Type the file path to decrypt :");
                            string filepath = Console.ReadLine();
                            try
                            {
                                string cont = File.ReadAllText(filepath);
                                string deccont = Crypt.Instance.Decrypt(cont);
                                Console.WriteLine(deccont);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        }
                        else if (com == "end")
                        {

                        }
                        else
                        {
                            Console.WriteLine("Unknown command, valid values are ( 'enc' | 'dec' | 'end' )");
                        }
                    } while (com != "end");
                }
            }
            else
            {
                ServiceBase[] ServicesToRun;
                ServicesToRun = new ServiceBase[]
                {
                    new Service()
                };
                ServiceBase.Run(ServicesToRun);
            }
        }

        public static void Stop()
        {
            srvr.Stop();
        }

        public static bool Start()
        {
            try
            {
                ConfigStore.Instance.Init();

                pbxaddr1 = ConfigStore.Instance.Get("pbx1.addr");
                pbxaddr2 = ConfigStore.Instance.Get("pbx2.addr");
                pbxport1 = ConfigStore.Instance.Get("pbx1.port");
                pbxport2 = ConfigStore.Instance.Get("pbx2.port");
                pbxvdn = ConfigStore.Instance.Get("pbx.vdn");

                // Each validator receives the incoming value before the item holds it. It
                // therefore rebuilds the full AgentRoute settings from that new value plus the
                // current values of the other three items, then always accepts the change.
                pbxaddr1.AddValidator((string newVal) =>
                {
                    AgentRoute.SetProperties("", "", newVal, int.Parse(pbxport1.value),
                                 "", "", pbxaddr2.value, int.Parse(pbxport2.value));
                    return new Tuple<bool, string>(true, null);
                });


                pbxaddr2.AddValidator((string newVal) =>
                {
                    AgentRoute.SetProperties("", "", pbxaddr1.value, int.Parse(pbxport1.value),
                                 "", "", newVal, int.Parse(pbxport2.value));
                    return new Tuple<bool, string>(true, null);
                });


                pbxport1.AddValidator((string newVal) =>
                {
                    AgentRoute.SetProperties("", "", pbxaddr1.value, int.Parse(newVal),
                                 "", "", pbxaddr2.value, int.Parse(pbxport2.value));
                    return new Tuple<bool, string>(true, null);
                });

                pbxport2.AddValidator((string newVal) =>
                {
                    AgentRoute.SetProperties("", "", pbxaddr1.value, int.Parse(pbxport1.value),
                                 "", "", pbxaddr2.value, int.Parse(newVal));
                    return new Tuple<bool, string>(true, null);
                });


                // Applies the settings once at startup; later changes arrive only through the
                // validators.
                AgentRoute.SetProperties("", "", pbxaddr1.value, int.Parse(pbxport1.value),
                                 "", "", pbxaddr2.value, int.Parse(pbxport2.value));


                if (!Crypt.Instance.Init())
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure up to here, including a port that won't parse, is printed and logged
                // as a config error and aborts startup.
                Console.WriteLine("Config Error(1), " + ex.Message);

                log.Error("Config Error(1)", ex);
                return false;
            }

            // This call sits outside the try, so a non-numeric pbx.vdn throws to the caller
            // instead of returning false.
            Customer.SetPbxTo(int.Parse(pbxvdn.value));

            if (!DataAccess.Instance.Initialize())
            {
                Console.WriteLine("DataAccess init failed");
                return false;
            }

            // The server is created only after config, encryption and data access are ready; if
            // its Start returns false, startup ends with false.
            srvr = new Server();
            if (srvr.Start() == false)
            {
                Console.WriteLine("Failed to start the server");
                return false;
            }
            Console.WriteLine("Server started successfully");
            return true;
        }

        /// <summary>
        /// Console test helper: um sends a typed chat line, and ss sends menu metadata with a fixed
        /// JSON body. The session id must parse as an unsigned integer, so for example -1 or text
        /// is rejected. The message arrives through a new TestMSConnection registered on the
        /// running server.
        /// </summary>
        public static void performCall()
        {
            MSMsg m = new MSMsg();

            Console.WriteLine("Enter Type ( um, ss ) : ");
            string typ = Console.ReadLine();
            if (typ == "um")
                m.Type = MSMsg.MessageType.UserChat;
            else if (typ == "ss")
            {
                m.Type = MSMsg.MessageType.MenuMetaData;
                m.StringContent = "{ \"name\":\"testuser\", \"uid\":\"none\", \"screenName\":\"Tester\", \"other\":\"none\" }";
            }
            else
            {
                Console.WriteLine("Unknown type");
                return;
            }




            Console.WriteLine("Enter Session ID : ");
            string sesStr = Console.ReadLine();
            uint sesId;
            try
            {
                sesId = uint.Parse(sesStr);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Invalid Session Id");
                return;
            }
            m.SessionId = sesId;

            if (m.Type == MSMsg.MessageType.UserChat)
            {
                Console.WriteLine("Messsage :");
                m.StringContent = Console.ReadLine();
            }

            TestMSConnection testServer = new TestMSConnection();
            srvr.UserOnNewConnection(testServer);

            testServer.TestSendMessage(m);
        }
    }
}
