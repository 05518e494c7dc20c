/*
 * Watches USB for cash registers whose vendor and product IDs match the values held in a
 * UsbConfig. It offers both an on-demand list and live events. The constructor opens a device
 * notifier and hooks OnDevNotify, which filters plug and unplug notices to matching devices and
 * raises OnConnectionChanged with the device serial number as the register ID.
 * ConnectedCashRegisters instead enumerates the attached devices on each read, briefly opening
 * every match to read its serial string. Disposal unhooks and disables the notifier and calls
 * UsbDevice.Exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LibUsbDotNet;
using LibUsbDotNet.DeviceNotify;

namespace Ixledex.CashRegisterComm.Listeners
{
    public class UsbListener : IListener, IDisposable
    {
        private readonly IDeviceNotifier devNotifier;
        public event ConnectionChanged OnConnectionChanged;
        private readonly UsbConfig config = new UsbConfig();

        private bool disposed;

        public UsbListener()
        {
            devNotifier = DeviceNotifier.OpenDeviceNotifier();
            devNotifier.OnDeviceNotify += OnDevNotify;
        }

        ~UsbListener()
        {
            Dispose(false);
        }

        /// <summary>
        /// Being an explicit implementation, this is reachable only through an IDisposable
        /// reference; SuppressFinalize then keeps the finalizer from running.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A fresh list is built on every get, and a matching device that fails to open is skipped,
        /// so the count can be lower than the number of attached matches.
        /// </summary>
        public IList<ConnectedCashRegister> ConnectedCashRegisters 
        {
            get 
            {
                var result = new List<ConnectedCashRegister>();
                var allDevs = UsbDevice.AllDevices.Where(d => d.Vid == config.UsbVendorId 
                    && d.Pid == config.UsbProductId).ToList();
                foreach (var dev in allDevs)
                {
                    UsbDevice udev;
                    if (dev.Open(out udev))
                    {
                        try
                        {
                            string serialString = udev.Info.SerialString;
                            result.Add(new ConnectedCashRegister()
                            {
                                CommType = CommType.Usb,
                                CashRegisterId = serialString
                            });
                        }
                        finally
                        {
                            // Closing in finally releases the handle even if reading the serial
                            // throws, though the exception then leaves the getter and the partial
                            // list is lost.
                            udev.Close();
                        }
                    }
                }

                return result;
            }
        }

        private void OnDevNotify(object sender, DeviceNotifyEventArgs e)
        {
            // Notices without device info are dropped first, then the ID check keeps other USB
            // hardware from reaching subscribers.
            if (e.Device == null) return;
            if (e.Device.IdVendor != config.UsbVendorId || e.Device.IdProduct != config.UsbProductId) return;

            // With no subscribers nothing is built; only arrival and remove-complete produce
            // events, and every other notice type falls to default.
            if (OnConnectionChanged == null) return;
            switch (e.EventType)
            {
                case EventType.DeviceArrival:
                    OnConnectionChanged(this, 
                        new ConnectionEventArgs() 
                        { 
                            EventType = ConnectionEventType.DeviceArrival,
                            CashRegister = new ConnectedCashRegister()
                            { 
                                CommType = CommType.Usb,
                                CashRegisterId = e.Device.SerialNumber
                            }
                        });
                    break;
                case EventType.DeviceRemoveComplete:
                    OnConnectionChanged(this, 
                        new ConnectionEventArgs() 
                        { 
                            EventType = ConnectionEventType.DeviceRemove,
                            CashRegister = new ConnectedCashRegister()
                            { 
                                CommType = CommType.Usb,
                                CashRegisterId = e.Device.SerialNumber
                            }
                        });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops, so unhooking and Exit run at most
        /// once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(disposed)
                return;

            // The notifier is released and Exit called only on an explicit Dispose; the finalizer
            // path passes false and leaves LibUsbDotNet untouched.
            if(disposing)
            {
                // Removing the handler first stops OnDevNotify from running for this instance once
                // disposal has begun.
                devNotifier.OnDeviceNotify -= OnDevNotify;
                devNotifier.Enabled = false;
                UsbDevice.Exit();
            }

            disposed = true;
        }
    }
}
