/*
 * Plain settable dates, counts and channel numbers for the TcommServerComponents section of a
 * license response.
 */
using System;
using System.Collections.Generic;

namespace TextchatServer
{
    public class TcommServerComponents
    {
        public DateTime ExpiryDateTime{ get; set; }
        public DateTime IssueDateTime {get; set;}
        public int NumbeofInstances { get; set; }
        public Object ProductKey { get; set; }
        /// <summary>
        /// No initializer creates this list, so it stays null until assigned.
        /// </summary>
        public List<int> Channels { get; set; }
        public Int32 MaxConcurrentSessionCount { get; set; }
    }
}
