/*
 * Implements the communication library's ILogger by forwarding each message to Log4NetLogger.
 */
using Ixledex.CashRegisterComm;
using Ixledex.ServiceMain.DataAccess;

namespace Ixledex.ServiceMain
{
    public class Logger:ILogger
    {
        public void Log(string message)
        {
            Log4NetLogger.Log(message);
        }
    }
}
