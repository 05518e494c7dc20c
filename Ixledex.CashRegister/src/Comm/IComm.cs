using System.Collections.Generic;
using System.IO;

namespace Ixledex.CashRegisterComm
{
    /// <summary>
    /// A byte stream to the register over one transport.
    /// </summary>
    public interface IComm
    {
        /// <summary>
        /// Opens the link; throws when the register cannot be reached.
        /// </summary>
        Stream Open();

        void Close();
    }

    public enum CommType
    {
        SerialPort,
        Usb,
        Tcp,
    }

    public interface ILogger
    {
        void Log(string message);
    }

    public delegate void ConnectionChanged(object sender, ConnectionEventArgs e);

    /// <summary>
    /// Watches which registers are connected.
    /// </summary>
    public interface IListener
    {
        event ConnectionChanged OnConnectionChanged;

        IList<ConnectedCashRegister> ConnectedCashRegisters { get; }
    }

    public class ConnectedCashRegister
    {
        public CommType CommType { get; set; }
        public string CashRegisterId { get; set; }
    }

    public enum ConnectionEventType
    {
        DeviceArrival,
        DeviceRemove,
    }

    public class ConnectionEventArgs
    {
        public ConnectionEventType EventType { get; set; }
        public ConnectedCashRegister CashRegister { get; set; }
    }
}
