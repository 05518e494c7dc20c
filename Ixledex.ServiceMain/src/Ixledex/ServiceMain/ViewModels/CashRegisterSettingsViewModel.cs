/*
 * Supplies the cash register settings menu tree and, after every save, tells the shared
 * CommunicationHelper to stop communicating, so no communication is left running on the settings
 * as they stood before the save.
 */
namespace Ixledex.ServiceMain.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Ixledex.ServiceMain.Common.ViewModels;

    /// <summary>
    /// Builds the settings menu: the communication channel node with the USB, serial port and TCP
    /// settings as its children.
    /// </summary>
    public class CashRegisterSettingsViewModel : Common.ViewModels.SettingsViewModel
    {
        /// <summary>
        /// A new collection is built on each call, with the channel-type node at the root and one
        /// child per channel; each child's type argument is the setting class for that channel.
        /// </summary>
        protected override IList<IMenuItem> GetItemSource()
        {
            return new ObservableCollection<IMenuItem>
                {
                   new MenuItem<CashRegisterComm>
                       {
                           Name = "Pénztárgép kommunikáció",
                           Children = new ObservableCollection<IMenuItem>
                                          {
                                              new MenuItem<Usb> { Name = "USB" },
                                              new MenuItem<SerialPort> { Name = "Soros port" },
                                              new MenuItem<Tcp> { Name = "TCP" }
                                          }
                       }
                };
        }

        protected override void SettingsSaved()
        {
            // The base save handling runs first, and communication is stopped only after it
            // returns.
            base.SettingsSaved();
            CommunicationHelper.Instance.StopCommunication();
        }
    }
}
