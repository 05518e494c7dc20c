/*
 * Shared shape of money-bearing records: the transaction list, a total, its split into cash, card,
 * voucher and currency payments, line items and a reference to another bill.
 */
using System.Collections.Generic;
using NavXml.Xsd;

namespace NavXml.Interface
{
    public interface INavFinancial : INavPrinted, INavXmlRecord
    {
        // All
        IList<NavTransaction> Transactions { get; set; }
        decimal SumValue { get; set; }
        decimal CashPayment { get; set; }
        decimal CardPayment { get; set; }
        decimal VoucherPayment { get; set; }
        decimal CurrencyPayment { get; set; }
        List<INavXmlRecordItem> Items { get; set; }
        string OriginalBillId { get; set; }
    }
}
