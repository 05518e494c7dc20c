using System;
using System.Collections.Generic;
using Ixledex.CashRegister.Messages;

namespace Ixledex.CashRegister.Offline
{
    /// <summary>
    /// An open session with the register.
    /// </summary>
    public interface IOfflineProxy
    {
        /// <summary>
        /// Reply timeout in milliseconds; 0 waits without limit.
        /// </summary>
        int TimeOut { get; set; }

        IList<Vat> GetVats();
        IList<Plu> GetPlus();
        /// <param name="deleteAll">True: the list replaces every product of the register.</param>
        void SetPlus(IList<Plu> plus, bool deleteAll);
        IList<Collector> GetCollectors();
        void SetCollectors(IList<Collector> collectors);
        IList<User> GetUsers();
        void SetUsers(IList<User> users);
        IList<Voucher> GetVouchers();
        void SetVouchers(IList<Voucher> vouchers);
        IList<FooterSimpleText> GetFooter();
        void SetFooter(IList<FooterSimpleText> footer);
        IList<Receipt> GetReceipts(DateTime date);

        /// <summary>
        /// The register's NAV journal files of the days from and to, inclusive; the callback's
        /// DownloadLogProgress is called after each file.
        /// </summary>
        IList<JournalFile> GetJournals(DateTime from, DateTime to);
    }

    /// <summary>
    /// What the register reports to the program during a session.
    /// </summary>
    public interface IOfflineProxyCallBack
    {
        /// <summary>
        /// The link to the register closed.
        /// </summary>
        void OnClosed(ClosedEventArgs e);
        void DownloadLogProgress(int count, int index);
        void ShiftEvent(string apNumber, ShiftEvent shiftEvent);
        void CashInOut(string apNumber, CashInOut cashInOut);
        void AbortReceipt(string apNumber, string receiptNumber);
        void CloseReceipt(string apNumber, Receipt receipt);
        bool Ping(string apNumber);
    }
}
