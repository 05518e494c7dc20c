/*
 * Plain data classes for register messages: a receipt with its typed items, one journal file, and
 * two message types with no members of their own. All derive from CashRegisterMessage, so each
 * gets IsValid and PropertyChanged, though none of these setters raise it.
 */
using System;
using System.Collections.Generic;

namespace Ixledex.CashRegister.Messages
{
    /// <summary>
    /// Bizonylat.
    /// </summary>
    public class Receipt : CashRegisterMessage
    {
        public string ReceiptId { get; set; }
        public DateTime Date { get; set; }
        public ReceiptType ReceiptType { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new receipt's Items is not null.
        /// </summary>
        public List<ReceiptItem> Items { get; set; } = new List<ReceiptItem>();
        public string StornoReceiptNumber { get; set; }
        public bool ReceiptRemoved { get; set; }
    }

    public class ReceiptItem : CashRegisterMessage
    {
        public ReceiptItemType ReceiptItemType { get; set; }
        public int PluId { get; set; }
        public string Name { get; set; }
        public string VatCode { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
        public decimal TotalPrice { get; set; }
    }

    public enum ReceiptType
    {
        Accounting,
        StornoAccounting,
        Invoice,
    }

    public enum ReceiptItemType
    {
        NotOkay,
        StornoItem,
        Discount,
        StornoDiscount,
        TaxiFee,
    }

    /// <summary>
    /// One NAV journal file of the register.
    /// </summary>
    public class JournalFile : CashRegisterMessage
    {
        /// <summary>
        /// OfflineProxy.GetJournals fills Name from the file element's name attribute and Content
        /// from the reply text; AccountingViewModel saves Content under the file-name part of Name.
        /// </summary>
        public string Name { get; set; }
        public string Content { get; set; }
    }

    public class ShiftEvent : CashRegisterMessage
    {
    }

    public class CashInOut : CashRegisterMessage
    {
    }
}
