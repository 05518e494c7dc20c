using System;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Class to represent an Numerator Invoice (Számlatömbös számla).
    /// </summary>
    public class NavInvoiceV6 : NavNormalV6, INavInvoice
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file which contains this object</param>
        public NavInvoiceV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The base constructor has already run the NavNormalV6 parse; this cast throws if the
            // row is not a P10, unlike the base which tolerates it.
            ParseInvoice((P10)row);
        }

        private void ParseInvoice(P10 p10)
        {
            // Invoices keep the Normal record type, so consumers cannot tell them apart by Type
            // alone.
            Type = NavXmlRecordType.Normal;

            Id = p10.NSZ;
        }

        /// <summary>
        /// Located in send-only invoices.
        /// </summary>
        public string Vda { get; set; }

        /// <summary>
        /// The taxer number of the cashier.
        /// </summary>
        public string TaxerId { get; set; }

        /// <summary>
        /// The taxer name of the register cashier.
        /// </summary>
        public string TaxerName { get; set; }

        /// <summary>
        /// The registered taxer address.
        /// </summary>
        public string TaxerAddress { get; set; }
    }
}
