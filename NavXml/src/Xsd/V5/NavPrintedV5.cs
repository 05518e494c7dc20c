/*
 * Base for printed records. It casts the row to RekFej, reads BSR as an integer, parses the Zqq
 * data when the file asks for it, and then derives the cashier name from that data.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;
using System;
using System.Linq;

namespace NavXml.Xsd.V5
{
    public class NavPrintedV5 : NavXmlRecordV5, INavPrinted
    {
        protected NavPrintedV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            var rekFej = (RekFej)row;
            Bsr = Convert.ToInt32(rekFej.BSR);
            if (xmlFile.ParseZqq)
            {
                ParseZqq(rekFej);
            }

            // GetCashier reads Zqq, so it has to run after ParseZqq.
            Cashier = GetCashier();
        }

        protected NavPrintedV5()
        {
        }

        public int Bsr { get; set; }
        /// <summary>
        /// Cashier
        /// </summary>
        public string Cashier { get; set; }

        private string GetCashier()
        {
            string cashierPrefix = "Pénztáros: ".ToUpper();
            // The first non-null footer line that starts with the prefix, ignoring case, wins.
            // Pénztáros: 12 gives 12, with the original casing kept. A line that is only the
            // prefix, or no match, gives null.
            var line = this.Zqq?.Z01?.Footer?.ElementValues?
                        .Where(l => l != null)
                        .FirstOrDefault(l => l.ToUpper().StartsWith(cashierPrefix));

            if (line != null && line.Length > cashierPrefix.Length)
                return line.Substring(cashierPrefix.Length);

            return null;
        }

        /// <summary>
        /// Crc
        /// </summary>
        public string NavCrc { get; set; }
    }
}
