/*
 * Owns the single link to a cash register. A lazily created singleton watches USB connections,
 * builds a client transport chosen by the saved communication settings, and sets up an offline
 * proxy through OfflineProxyHandler. StartCommunication creates the proxy once and keeps it in
 * OfflineProxy until StopCommunication hands it back to the handler and clears it;
 * OfflineProxyCallback calls StopCommunication when the proxy reports closing. The list of
 * connected registers is refreshed on every USB change and is used only to pick a certificate when
 * the first setup is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using Ixledex.CashRegister.Interfaces;
using Ixledex.CashRegister.Messages;
using Ixledex.CashRegister.Offline;
using Ixledex.CashRegisterComm;
using Ixledex.CashRegisterComm.Listeners;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.ServiceMain.Interfaces;
using Ixledex.ServiceMain.ViewModels;
using Ixledex.ServiceMain.Views;

namespace Ixledex.ServiceMain
{
    public class CommunicationHelper
    {
        private readonly IListener _usbListener;
        private IList<ConnectedCashRegister> _connectedCashRegisters;
        /// <summary>
        /// volatile lets the unlocked first null check in Instance see a fully published object;
        /// the second check inside the lock stops two threads that both saw null from creating two
        /// instances.
        /// </summary>
        private static volatile CommunicationHelper instance;
        private static readonly object syncRoot = new object();

        private CommunicationHelper()
        {
            _usbListener = new UsbListener();
            _usbListener.OnConnectionChanged += usbListener_OnConnectionChanged;
            // This is the starting snapshot, which the certificate lookup reads until the first
            // connection change replaces it.
            _connectedCashRegisters = _usbListener.ConnectedCashRegisters;
        }

        private void usbListener_OnConnectionChanged(object sender, ConnectionEventArgs e)
        {
            _connectedCashRegisters = _usbListener.ConnectedCashRegisters;
        }

        public static CommunicationHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new CommunicationHelper();
                    }
                }

                return instance;
            }
        }

        public IOfflineProxy OfflineProxy { get; private set; }

        /// <summary>
        /// The callback that every proxy gets, so screens can follow its events.
        /// </summary>
        public OfflineProxyCallback Callback { get; } = new OfflineProxyCallback();

        private IComm GetCommunicationIf()
        {
            ViewModels.CashRegisterComm commSetting = SettingsXmlHandler.Instance.GetSetting<ViewModels.CashRegisterComm>();

            // An unrecognized CommType falls through to the ArgumentOutOfRangeException below,
            // which the catch-all in StartCommunication turns into a stop plus a rethrow.
            switch (commSetting.CommType)
            {
                case CommType.Usb:
                    UsbConfig usbConfig = SettingsXmlHandler.Instance.GetSetting<Usb>().GetConfig() as UsbConfig;
                    return new UsbClientComm(usbConfig);

                case CommType.Tcp:
                    TcpClientConfig tcpConfig = SettingsXmlHandler.Instance.GetSetting<Tcp>().GetConfig() as TcpClientConfig;
                    return new TcpClientComm(tcpConfig);


                case CommType.SerialPort:
                    SerialPortConfig serialPortConfig = SettingsXmlHandler.Instance.GetSetting<SerialPort>().GetConfig() as SerialPortConfig;
                    return new SerialPortClientComm(serialPortConfig);
            }

            throw new ArgumentOutOfRangeException();
        }

        public bool StartCommunication()
        {
            // Repeated calls while a proxy exists succeed without building a second transport.
            if (OfflineProxy != null)
                return true;

            try
            {
                try
                {
                    IComm commIf = this.GetCommunicationIf();

                    OfflineProxy = OfflineProxyHandler.Instance.Setup(commIf, Callback, null, new Logger());

                    OfflineProxy.TimeOut = 0;

                    return true;
                }
                catch (InvalidCredentialException)
                {
                    //retry, maybe plu is connected through rs232
                    IComm commIf = this.GetCommunicationIf();
                    // With no register connected, null is passed as the id to the certificate
                    // lookup.
                    var connectedDevice = _connectedCashRegisters.FirstOrDefault();
                    var pluCertificate = OfflineProxyHandler.Instance.GetPluCertificate(connectedDevice != null ? connectedDevice.CashRegisterId : null);
                    OfflineProxy = OfflineProxyHandler.Instance.Setup(commIf, Callback, pluCertificate, new Logger());

                    OfflineProxy.TimeOut = 0;

                    return true;
                }
            }
            catch (InvalidCredentialException)
            {
                 // Reached when the certificate retry is refused as well, or when its own setup
                 // throws InvalidCredentialException; the busy state is cleared, the user is told,
                 // and false is returned.
                 Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.Show("Nem megfelelő liszensz!");
                // OfflineProxy is assigned only when Setup returns, so after a failed Setup it is
                // still null and this stop does nothing; it releases a proxy only when a later
                // step threw.
                this.StopCommunication();
            }
            catch (OfflineException offlineException)
            {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                
                MessageBoxHandler.Show(OfflineExceptionTypeHelper.OfflineExceptionTypeNames[offlineException.Type]);

                this.StopCommunication();
            }
            catch (System.InvalidOperationException)
            {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();

                // An InvalidOperationException is reported with the text kept for a PLU that is
                // not connected.
                MessageBoxHandler.Show(OfflineExceptionTypeHelper.OfflineExceptionTypeNames[OfflineExceptionType.PLUNotConnectedException]);

                this.StopCommunication();
            }
            catch
            {
                // Any other failure, including an unknown CommType, stops the proxy and propagates
                // to the caller instead of returning false.
                this.StopCommunication();
                
                throw;
            }

            return false;
        }

        public void StopCommunication()
        {
            if (OfflineProxy == null)
                return;

            OfflineProxyHandler.Instance.Stop(OfflineProxy);
            // Clearing the field lets the next StartCommunication set up a fresh proxy.
            OfflineProxy = null;
        }
    }
}
