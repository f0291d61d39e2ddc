// Stand-in for the outside logging library "Logger": a thin wrapper that hands every call on to log4net,
// which is configured by the log4net section of the program's App.config.
using System;

namespace Logger
{
    public class Logger
    {
        static Logger()
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        private readonly log4net.ILog m_Log;

        public Logger(Type type)
        {
            m_Log = log4net.LogManager.GetLogger(type);
        }

        public void Debug(string msg) { m_Log.Debug(msg); }
        public void Info(string msg) { m_Log.Info(msg); }
        public void Warn(string msg) { m_Log.Warn(msg); }
        public void Warn(string msg, Exception ex) { m_Log.Warn(msg, ex); }
        public void Error(string msg) { m_Log.Error(msg); }
        public void Error(string msg, Exception ex) { m_Log.Error(msg, ex); }
        public void Fatal(string msg) { m_Log.Fatal(msg); }
        public void Fatal(string msg, Exception ex) { m_Log.Fatal(msg, ex); }
    }
}
