/*
 * Reaches the register over USB. UsbConfig supplies the vendor and product IDs, Open opens the
 * first device matching both and wraps its endpoint 1 reader and writer in EndpointStream, and
 * Close closes the device. EndpointStream is a forward-only stream: reads honour ReadTimeout,
 * writes wait without limit, and any USB error code becomes an IOException.
 */
using System;
using System.IO;
using System.Linq;
using Ixledex.CashRegister.Interfaces;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace Ixledex.CashRegisterComm
{
    public class UsbConfig : ICommConfig
    {
        public string ManufacturerName { get; set; }
        public string Model { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// These defaults apply when the config leaves the IDs unset; Open compares them with each
        /// device's Vid and Pid.
        /// </summary>
        public int UsbVendorId { get; set; } = 0x29A7;
        public int UsbProductId { get; set; } = 0x2D01;
        public string Url { get; set; }
        public string SerialNumber { get; set; }
    }

    /// <summary>
    /// The register's USB device, reached through its first bulk endpoints.
    /// </summary>
    public class UsbClientComm : IComm
    {
        private readonly UsbConfig config;
        private UsbDevice device;

        public UsbClientComm(UsbConfig config)
        {
            this.config = config;
        }

        public Stream Open()
        {
            // Only the first match in AllDevices order is opened.
            var registry = UsbDevice.AllDevices.FirstOrDefault(d => d.Vid == config.UsbVendorId && d.Pid == config.UsbProductId);
            if (registry == null || !registry.Open(out device))
            {
                // Setup turns this InvalidOperationException into PLUNotConnectedException.
                throw new InvalidOperationException("USB device not found");
            }

            // Both directions use endpoint number 1.
            return new EndpointStream(device.OpenEndpointReader(ReadEndpointID.Ep01), device.OpenEndpointWriter(WriteEndpointID.Ep01));
        }

        public void Close()
        {
            device?.Close();
            device = null;
        }

        private class EndpointStream : Stream
        {
            private readonly UsbEndpointReader reader;
            private readonly UsbEndpointWriter writer;

            public EndpointStream(UsbEndpointReader reader, UsbEndpointWriter writer)
            {
                this.reader = reader;
                this.writer = writer;
            }

            public override bool CanTimeout => true;
            /// <summary>
            /// Starts infinite; because CanTimeout is true, OfflineProxy's TimeOut setter
            /// overwrites it, and Read passes it to the endpoint reader.
            /// </summary>
            public override int ReadTimeout { get; set; } = System.Threading.Timeout.Infinite;
            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

            public override int Read(byte[] buffer, int offset, int count)
            {
                // Any error code, a timeout included, throws an IOException named after the code,
                // which Exchange reports as CommunicationException.
                Check(reader.Read(buffer, offset, count, ReadTimeout, out var transferred));
                return transferred;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                // Writes wait without limit, whatever ReadTimeout holds.
                Check(writer.Write(buffer, offset, count, System.Threading.Timeout.Infinite, out _));
            }

            private static void Check(ErrorCode errorCode)
            {
                if (errorCode != ErrorCode.None)
                    throw new IOException(errorCode.ToString());
            }

            /// <summary>
            /// Writes go straight to the endpoint, so there is nothing to flush; MessageFrame.Write
            /// calls Flush, so it must not throw.
            /// </summary>
            public override void Flush()
            {
            }

            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }
    }
}
