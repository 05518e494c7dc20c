/*
 * Top-level view model that holds one view model per screen, tracks the current one and shows or
 * clears a busy indicator through AddBusy and RemoveBusy.
 */
using System.Windows;
using System.Windows.Controls;
using Ixledex.ServiceMain.Common.Interfaces;
using Ixledex.ServiceMain.Entities.Settings.Base;

namespace Ixledex.ServiceMain.Interfaces
{
    public interface IMainViewModel : IViewModel
    {
        void AddBusy(string content);
        void RemoveBusy();

        IViewModel CurrentViewModel { get; set; }

        IPluViewModel PluViewModel { get; }

        ICollectorViewModel CollectorViewModel { get; }

        IUserViewModel UserViewModel { get; }

        ICashRegisterViewModel CashRegisterViewModel { get; }

        IVoucherViewModel VoucherViewModel { get; }

        IAccountingViewModel AccountingViewModel { get; }

        IReportViewModel ReportViewModel { get; }

        /// <summary>
        /// Uses the ISettingsViewModel from Common.Interfaces, not the same-named interface
        /// declared in this project's Interfaces namespace.
        /// </summary>
        Common.Interfaces.ISettingsViewModel CashRegisterSettingsViewModel { get; }
    }
}
