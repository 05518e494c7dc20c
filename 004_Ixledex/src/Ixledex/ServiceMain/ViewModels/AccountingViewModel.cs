using System;
using System.Collections.Generic;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.ViewModels
{
    /// <summary>
    /// Accounting screen: the receipts of NAV journal files and their daily tax sums.
    /// </summary>
    public class AccountingViewModel : ViewModelBase, IAccountingViewModel
    {
        private string log = string.Empty;
        private bool isBusy;
        private string busyIndicatorContent;

        public AccountingViewModel()
        {
            DisplayText = "Könyvelés";
        }

        public string Log
        {
            get { return log; }
            private set
            {
                log = value;
                OnPropertyChanged(() => Log);
            }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            private set
            {
                isBusy = value;
                OnPropertyChanged(() => IsBusy);
            }
        }

        public string BusyIndicatorContent
        {
            get { return busyIndicatorContent; }
            private set
            {
                busyIndicatorContent = value;
                OnPropertyChanged(() => BusyIndicatorContent);
            }
        }

        /// <summary>
        /// One receipt, invoice, storno or returned-goods record of a journal file.
        /// </summary>
        public class ReceiptRecord
        {
            public string Apn { get; set; }
            public string NapNyitasZaras { get; set; }
            public int NapnyitasIndex { get; set; }
            public string Tipus { get; set; }
            public string Bizonylat { get; set; }
            public DateTime Datum { get; set; }
            public decimal Osszeg { get; set; }
            public decimal? Keszpenz { get; set; }
            public decimal? Bankkartya { get; set; }
            public decimal? Utalvany { get; set; }
            public decimal? Valuta { get; set; }
            public bool Megszakitva { get; set; }
            public List<ReceiptItemRecord> Items { get; set; } = new List<ReceiptItemRecord>();
        }
    }
}
