/*
 * Decides whether the server may run, and how many concurrent sessions it may hold, by trying
 * three license sources in turn: a license server over HTTP, a developer key in config, and an
 * evaluation key tied to a local network adapter. ValidateLicense stops at the first source that
 * succeeds. Each check first resets the shared session limit to zero, so after a failed validation
 * GetMaxAllowedSession returns 0. Every check catches its own exceptions and reports them as an
 * invalid license.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using Logger;
using RConfigProvider;
using System.Net.Sockets;
using System.Globalization;
using Newtonsoft.Json;
using ConfigurationProvider;
using RestSharp;

namespace TextchatServer
{
    public class LicenseManager
    {
        private static Logger.Logger log = new Logger.Logger(typeof(LicenseManager));
        /// <summary>
        /// Shared instance whose session limit is filled in only by a successful check, so
        /// ValidateLicense has to run on it before GetMaxAllowedSession means anything.
        /// </summary>
        public static LicenseManager Instance = new LicenseManager();
        private int maxAllowedSessions { get; set; } = 0;//maximum number of allowed concurrent session count

        /// <summary>
        /// Accepts the evaluation key only when all of these hold: its decrypted text has the
        /// fields MAC, end day and session count; the MAC equals that of the up adapter holding the
        /// IPv4 address in EvalLicenseLocalIP; and today is not past the end day. A malformed date
        /// or count throws and falls to the catch, which returns false.
        /// </summary>
        private bool CheckEvolutionLicense()
        {
            maxAllowedSessions = 0;
            log.Debug("Checking for evaluation lic");
            string encryptedKey = "", decryptedKey = "";

            try
            {
                var lineHandle = ConfigStore.Instance.GetOrSet("EvalLicenseKey", "", null);
                encryptedKey = lineHandle.value;

                decryptedKey = StringEncryptor.Decrypt(encryptedKey);
                if (string.IsNullOrWhiteSpace(decryptedKey))
                {
                    log.Warn("No evalution license found");
                    return false;
                }

                log.Warn("Eval lic found");

                var LineIP = ConfigStore.Instance.GetOrSet("EvalLicenseLocalIP", "", null);
                var localIp = LineIP.value;
                string MAC = "";
                bool ipFound = false;
                // Only adapters that are up, and only their IPv4 addresses, are scanned. The MAC
                // is taken from the first adapter whose address text equals the configured IP
                // exactly, so an empty or unmatched IP leaves MAC empty.
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.OperationalStatus != OperationalStatus.Up)
                        continue;

                    foreach (UnicastIPAddressInformation unicast in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            if (localIp == unicast.Address.ToString())
                            {
                                // PhysicalAddress.ToString gives the hex digits without
                                // separators, so the key's first field must be written the same
                                // way and in the same letter case, because the comparison below is
                                // case-sensitive.
                                MAC = adapter.GetPhysicalAddress().ToString();
                                ipFound = true;
                                break;
                            }
                        }
                    }

                    if (ipFound)
                        break;
                }

                if (string.IsNullOrWhiteSpace(MAC))
                {
                    log.Warn("Invalid MAC (null or empty). Check if you EvalLicenseLocalIP is correct and connected ");
                    return false;
                }

                // Empty entries are dropped, so fields can shift: for example "a,,b,c" yields
                // three values, a, b and c. Fields past the third are ignored.
                var vals = decryptedKey.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (vals.Length < 3)
                {
                    log.Warn("Wrong Eval Lic format");
                    return false;
                }

                if (vals[0].Trim() != MAC.Trim())
                {
                    log.Warn("Worng MAC for Eval lic. Check if you EvalLicenseLocalIP is correct and connected. And check your lic key");
                    return false;
                }
                log.Debug("Valid MAC for Eval lic found");

                var fmt = "yyyyMMdd";
                var endDate = DateTime.ParseExact(vals[1].Trim(), fmt, CultureInfo.InvariantCulture);
                log.Debug("Eval lic end date:" + endDate.ToString());

                //ignoring the time, as upto the end of the last day this license should work

                if (DateTime.Now.Date > endDate)
                {
                    log.Debug("Eval license expired");
                    return false;
                }

                log.Debug("Eval license valid");
                // Set only after every test has passed; a non-numeric count throws here and leaves
                // the limit at 0.
                maxAllowedSessions = Convert.ToInt32(vals[2].Trim());
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Unexpected error while processing Evolution license", ex);
            }
            return false;
        }

        /// <summary>
        /// Accepts when the decrypted DeveloperLicense config value equals the decrypted built-in
        /// key. The session limit then comes from MaxSessionCount, whose given default is 10,
        /// rather than from the license.
        /// </summary>
        private bool CheckDeveloperLicense()
        {
            maxAllowedSessions = 0;
            try
            {
                var lineHandle = ConfigStore.Instance.GetOrSet("DeveloperLicense", "", null);
                var licenseNumber = lineHandle.value;

                var licKey = StringEncryptor.Decrypt(licenseNumber);
                if (string.IsNullOrWhiteSpace(licKey))
                {
                    log.Warn("Invalid Developer License");
                    return false;
                }

                var devlicKeyEnc = "<encrypted-developer-license-key>";
                var devLicKey = StringEncryptor.Decrypt(devlicKeyEnc);

                if (licKey == devLicKey)
                {
                    //get max allowed session count from config
                    maxAllowedSessions = Convert.ToInt32(ConfigStore.Instance.GetOrSet("MaxSessionCount", "10", "uint").value);
                    log.Debug("Developer mode enabled");
                    return true;
                }
                else
                {
                    log.Debug("Developer Mode is not activated");
                    return false;
                }
            }
            catch (Exception ex)
            {
                log.Error("Unexpected error while checking Dev License", ex);
            }
            return false;
        }

        /// <summary>
        /// Shape of the JSON the license server returns; Json.NET fills these fields by name.
        /// </summary>
        public class TcommServerComponents
        {
            public Int32 MaxConcurrentSessionCount;
            public string LicensedToMAC;
            public DateTime ExpiryDateTime;
        }


        internal class LicenseServerResponse
        {
            public TcommServerComponents TcommServerComponents;
        }

        /// <summary>
        /// Sends a GET to LicenseServerUrl with component=TCommServer as a query parameter and
        /// reads the body as JSON. An empty body, a body that won't parse, a missing component
        /// object or a network failure each ends as false. Expiry is compared with the current time
        /// of day, not only the date as in the evaluation check.
        /// </summary>
        private bool CheckServerLicense()
        {
            maxAllowedSessions = 0;
            try
            {

                var serverUrlLineHandle = ConfigStore.Instance.GetOrSet("LicenseServerUrl", "", null);
                var urlLicenseServer = serverUrlLineHandle.value;

                var client = new RestClient(urlLicenseServer);

                var request = new RestRequest(Method.GET);
                request.AddHeader("Accept", "*/*");
                request.AddHeader("User-Agent", "TCommServer");
                request.AddHeader("Content-Type", "application/json");

                request.AddParameter("component", "TCommServer");

                var response = client.Execute(request);
                var licenseResponse = response.Content;

                TextchatServer.LicenseServerResponse json = JsonConvert.DeserializeObject<TextchatServer.LicenseServerResponse>(licenseResponse);

                if(json == null)
                {
                    log.Warn("Invalid response from License Server");
                    return false;
                }

                if (DateTime.Now > json.TcommServerComponents.ExpiryDateTime)
                {
                    log.Warn("License is expired");
                    return false;
                }

                maxAllowedSessions = json.TcommServerComponents.MaxConcurrentSessionCount;
                log.Info("Valid License found from license server");
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Failed to Validate license", ex);
            }

            return false;
        }

        /// <summary>
        /// Short-circuits: a source is tried only when every earlier one has failed, so a valid
        /// server license wins even if developer or evaluation keys are also configured.
        /// </summary>
        public bool ValidateLicense()
        {
            return (CheckServerLicense() || CheckDeveloperLicense() || CheckEvolutionLicense());
        }

        /// <summary>
        /// Returns the limit set by the last check that ran; this is 0 when validation has not run
        /// or has failed.
        /// </summary>
        public int GetMaxAllowedSession()                  
        {
            return maxAllowedSessions;
        }
    }
}
