using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// V5 Xml day open record.
    /// </summary>
    public class NavDayOpenV5 : NavFinancialV5, INavDayOpen
    {
        /// <summary>
        /// Constructor of Day start record item in evt file.
        /// </summary>
        /// <param name="evtDayOpen">Day start record item of evt file.</param>
        public NavDayOpenV5(NavEvtV5 evtDayOpen)
        {
            IsFromEvt = true;
            // Copy runs before Type is set so the day open type is not overwritten.
            Copy(evtDayOpen);
            Type = NavXmlRecordType.DayOpen;
            var cashIn = evtDayOpen.Evd.ToDecimal();
            // The whole opening cash is one HUF cash-in transaction.
            Transactions = new List<NavTransaction>(new[] {new NavTransaction(TransactionType.CashIn, Currencies.HUF, cashIn)});
            SumValue = CashPayment = cashIn;
        }

        /// <summary>
        /// Constructor of Day Open record item in ed file.
        /// </summary>
        /// <param name="edV5DayOpen">Day start record item of evt file.</param>
        public NavDayOpenV5(NavEdV5 edV5DayOpen)
        {
            IsFromEvt = false;
            Bsr = edV5DayOpen.Bsr;
            IsCancelled = edV5DayOpen.IsCancelled;

            Copy(edV5DayOpen);
            Type = NavXmlRecordType.DayOpen;
            Hsh = edV5DayOpen.Hsh;

            decimal cash = 0;
            foreach (var line in edV5DayOpen.Lines)
            {
                // The amount is the text after the KÉSZPÉNZ prefix minus the last space-separated
                // token. Example: "…right=12 500 Ft" keeps "12 500", spaces removed, giving 12500.
                // Comma becomes a decimal point and parsing is culture-neutral.
                if (line.Contains("lineLeftRight: [left=KÉSZPÉNZ:, right="))
                    cash = Convert.ToDecimal(line.Substring("lineLeftRight: [left=KÉSZPÉNZ:, right=".Length, line.Length - "lineLeftRight: [left=KÉSZPÉNZ:, right=".Length - line.Split(' ').Last().Length).Replace(",", ".").Replace(" ", ""), CultureInfo.InvariantCulture);
                // Several matching lines keep the last one; no match leaves cash at 0 and Id
                // unchanged.
                if (line.Contains("line: Sorszám: "))
                    Id = line.Replace("line: Sorszám: ", "");
            }

            Transactions = new List<NavTransaction>(new[] {new NavTransaction(TransactionType.CashIn, Currencies.HUF, cash)});
            SumValue = CashPayment = cash;
        }

        /// <summary>
        /// Set True if the Day open record is from an evt file.
        /// </summary>
        public bool IsFromEvt { get; set; }

        /// <summary>
        /// Number of the day.
        /// </summary>
        public int Dno { get; set; }

        /// <summary>
        /// Checks whether the ed record is a day open record.
        /// </summary>
        /// <param name="edV5">Ed record to check.</param>
        /// <returns>True if the title of the record is the day open title.</returns>
        public static bool IsValidEdnDayOpen(NavEdV5 edV5)
        {
            // Exact match on the Hungarian title; whitespace or case differences fail.
            return edV5.Eit == "Napnyitás";
        }
    }
}
