using System;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// Summary of cash movements on a printed statement. Amounts are copied as given, and fields
    /// absent from the row become whatever ToDecimal returns for them.
    /// </summary>
    public class NavCashStatementV5 : NavPrintedV5, INavCashStatement
    {
        public NavCashStatementV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The cast throws InvalidCastException unless row is a P12. The base constructor has
            // already cast the same row to RekFej.
            var p12 = (P12)row;
            Parse(p12);
            if (xmlFile.ParseZqq)
            {
                ParseZqq(p12);
            }
        }

        /// <summary>
        /// Befizetés összege készpénzben
        /// </summary>
        public decimal Jba { get; set; }
        /// <summary>
        /// Befizetés összege belföldi fizetőeszközben
        /// </summary>
        public decimal Jbn { get; set; }
        /// <summary>
        /// Bankkártyás befizetés összege
        /// </summary>
        public decimal Jbk { get; set; }
        /// <summary>
        /// SZÉP kártyával történő befizetések összege
        /// </summary>
        public decimal Jbr { get; set; }
        /// <summary>
        /// Utalvánnyal történő befizetések összege
        /// </summary>
        public decimal Jbv { get; set; }
        /// <summary>
        /// Egyéb, számlához kötődő befizetések összege
        /// </summary>
        public decimal Jbb { get; set; }
        /// <summary>
        /// Egyéb, számlához nem kötődő befizetések összege
        /// </summary>
        public decimal Jbe { get; set; }
        /// <summary>
        /// Kivét összege készpénzben
        /// </summary>
        public decimal Jka { get; set; }
        /// <summary>
        /// SZÉP kártyával történő kivétek összege
        /// </summary>
        public decimal Jkv { get; set; }
        /// <summary>
        /// Bankkártyás kivét összege
        /// </summary>
        public decimal Jkb { get; set; }
        /// <summary>
        /// Egyéb, nem számlához kötődő kivétek összege
        /// </summary>
        public decimal Jke { get; set; }

        /// <summary>
        /// Payment totals (JB*) and withdrawal totals (JK*) are kept separately and are not netted
        /// against each other.
        /// </summary>
        private void Parse(P12 p12)
        {
            Type = NavXmlRecordType.CashStatement;
            FillNonTaxReceiptNumber(p12);
            Jba = p12.JBA.ToDecimal();
            Jbn = p12.JBN.ToDecimal();
            Jbk = p12.JBK.ToDecimal();
            Jbr = p12.JBR.ToDecimal();
            Jbv = p12.JBV.ToDecimal();
            Jbb = p12.JBB.ToDecimal();
            Jbe = p12.JBE.ToDecimal();
            Jka = p12.JKA.ToDecimal();
            Jkv = p12.JKV.ToDecimal();
            Jkb = p12.JKB.ToDecimal();
            Jke = p12.JKE.ToDecimal();
        }
    }
}
