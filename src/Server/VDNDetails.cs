/*
 * Holds a VDN and its maximum wait in seconds, -1 by default; ToString renders it as JSON.
 */
using Newtonsoft.Json;
using System;

namespace TextchatServer
{
    public class VDNDetails
    {
        public Int64 VDN;
        
        //MaxWaitTime in seconds
        public int Timeout = -1;

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
