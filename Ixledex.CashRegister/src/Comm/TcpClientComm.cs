/*
 * Opens the register's TCP link: Open connects a new TcpClient to the configured host and port and
 * returns its stream, and Close closes that client.
 */
using System.IO;
using System.Net.Sockets;
using Ixledex.CashRegister.Interfaces;

namespace Ixledex.CashRegisterComm
{
    public class TcpClientConfig : ICommConfig
    {
        public string Host { get; set; }
        public int Port { get; set; }
    }

    public class TcpClientComm : IComm
    {
        private readonly TcpClientConfig config;
        private TcpClient client;

        public TcpClientComm(TcpClientConfig config)
        {
            this.config = config;
        }

        public Stream Open()
        {
            client = new TcpClient();
            // An unreachable host throws SocketException here, which Setup turns into
            // PLUNotConnectedException.
            client.Connect(config.Host, config.Port);
            return client.GetStream();
        }

        public void Close()
        {
            client?.Close();
            client = null;
        }
    }
}
