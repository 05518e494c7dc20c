/*
 * Sends each message to one log4net logger at debug level, so it shows only where that level is
 * enabled.
 */
using log4net;
using log4net.Config;

namespace Ixledex.ServiceMain.DataAccess
{
    public static class Log4NetLogger
    {
        private static readonly ILog logger;

        static Log4NetLogger()
        {
            // Runs once, before the first Log call, so the logger is configured before it is
            // fetched on the next line.
            XmlConfigurator.Configure();
            logger = LogManager.GetLogger(typeof(Log4NetLogger));
        }

        public static void Log(string message)
        {
            logger.Debug(message);
        }
    }
}
