/*
 * Opens the register's serial link. Open builds a new SerialPort from the config's port name,
 * speed, parity, data bits, stop bits and handshake, opens it and returns its BaseStream; Close
 * shuts that port.
 */
using System.IO;
using System.IO.Ports;
using Ixledex.CashRegister.Interfaces;

namespace Ixledex.CashRegisterComm
{
    public class SerialPortConfig : ICommConfig
    {
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public Parity Parity { get; set; }
        public string PortName { get; set; }
        public Handshake Handshake { get; set; }
    }

    public class SerialPortClientComm : IComm
    {
        private readonly SerialPortConfig config;
        private SerialPort port;

        public SerialPortClientComm(SerialPortConfig config)
        {
            this.config = config;
        }

        public Stream Open()
        {
            port = new SerialPort(config.PortName, config.BaudRate, config.Parity, config.DataBits, config.StopBits)
            {
                Handshake = config.Handshake
            };
            // A missing or busy port makes this throw, for example IOException or
            // UnauthorizedAccessException, which OfflineProxyHandler.Setup turns into
            // PLUNotConnectedException.
            port.Open();
            return port.BaseStream;
        }

        public void Close()
        {
            // Clearing the field makes a second Close, or a Close before Open, do nothing.
            port?.Close();
            port = null;
        }
    }
}
