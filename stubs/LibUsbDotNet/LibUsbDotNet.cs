// Stand-in for the LibUsbDotNet device library (not served here). It has only the members that
// UsbListener and UsbClientComm call. It plays a machine without USB registers: no device is ever
// found, and no device notification is ever raised.
using System;
using System.Collections.Generic;
using LibUsbDotNet.DeviceNotify;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public class UsbDevice
    {
        public static IList<UsbRegistry> AllDevices { get; } = new List<UsbRegistry>();

        public UsbDeviceInfo Info { get; } = new UsbDeviceInfo();

        public UsbEndpointReader OpenEndpointReader(ReadEndpointID endpointId) => new UsbEndpointReader();

        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID endpointId) => new UsbEndpointWriter();

        public bool Close() => true;

        public static void Exit()
        {
        }
    }

    public class UsbDeviceInfo
    {
        public string SerialString { get; set; }
    }

    public class UsbEndpointReader
    {
        /// <summary>
        /// Reads and writes always fail with DeviceNotFound and a transfer length of zero, whatever
        /// the buffer or timeout, whereas LibUsbDotNet moves data over an opened endpoint.
        /// </summary>
        public ErrorCode Read(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            transferLength = 0;
            return ErrorCode.DeviceNotFound;
        }
    }

    public class UsbEndpointWriter
    {
        public ErrorCode Write(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            transferLength = 0;
            return ErrorCode.DeviceNotFound;
        }
    }
}

namespace LibUsbDotNet.Main
{
    public enum ErrorCode
    {
        None,
        DeviceNotFound,
    }

    public enum ReadEndpointID
    {
        Ep01 = 0x81,
    }

    public enum WriteEndpointID
    {
        Ep01 = 0x01,
    }

    public class UsbRegistry
    {
        public int Vid { get; set; }
        public int Pid { get; set; }

        public bool Open(out UsbDevice usbDevice)
        {
            usbDevice = null;
            return false;
        }
    }
}

namespace LibUsbDotNet.DeviceNotify
{
    public enum EventType
    {
        DeviceArrival,
        DeviceRemoveComplete,
    }

    public class UsbDeviceNotifyInfo
    {
        public int IdVendor { get; set; }
        public int IdProduct { get; set; }
        public string SerialNumber { get; set; }
    }

    public class DeviceNotifyEventArgs : EventArgs
    {
        public UsbDeviceNotifyInfo Device { get; set; }
        public EventType EventType { get; set; }
    }

    public interface IDeviceNotifier
    {
        bool Enabled { get; set; }
        event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
    }

    public static class DeviceNotifier
    {
        public static IDeviceNotifier OpenDeviceNotifier() => new SilentDeviceNotifier();

        private class SilentDeviceNotifier : IDeviceNotifier
        {
            public bool Enabled { get; set; } = true;
            public event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify { add { } remove { } }
        }
    }
}
