/*
 * Wraps a log4net logger for a given type and loads log4net's XML configuration when the first
 * Logger is built; a shared lock and a static flag make every later construction skip that step.
 */
using System;
using log4net;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    public class Logger
    {
        public ILog Instance
        {
            get { return _instance; }
        }

        public Logger(Type type)
        {
            lock (LockObject)
            {
                _instance = LogManager.GetLogger(type);
                if (_cofigured)
                    return;

                log4net.Config.XmlConfigurator.Configure();
                _instance.Debug(String.Format("Logger configured for type: {0}", type));
                _cofigured = true;
            }
        }

        private readonly ILog _instance;
        private static bool _cofigured;
        private static readonly object LockObject = new object ();
    }
}
