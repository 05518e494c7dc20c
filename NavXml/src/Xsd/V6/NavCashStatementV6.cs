/*
 * Holds the data of a cash statement record read from a V6 XML row, plus two small currency value
 * types. OtherCurrency and ForeignCurrency can compare themselves with another instance and
 * produce independent copies through both the typed and the non-generic IDeepCloneable interface.
 * NavCashStatementV6 first lets the NavFinancialV6 base constructor read the shared header fields.
 * It then reads the P12 row's four currency lists and its numeric totals into its own properties.
 */
using System;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    public class OtherCurrency: IDeepCloneable<OtherCurrency>, IDeepCloneable
    {
        public string Fen { get; set; }
        public decimal Fes { get; set; }

        /// <summary>
        /// Both fields must match exactly; other must not be null, because its members are read
        /// without a check.
        /// </summary>
        public bool IsEqualTo(OtherCurrency other)
        {
            return Fen == other.Fen && Fes == other.Fes;
        }

        /// <summary>
        /// Both fields are strings or decimals, so copying them gives a copy that shares no mutable
        /// state with the source.
        /// </summary>
        public OtherCurrency DeepClone()
        {
            return new OtherCurrency {Fen = this.Fen, Fes = this.Fes};
        }

        /// <summary>
        /// Forwards to the typed DeepClone so callers that only know IDeepCloneable get the same
        /// copy.
        /// </summary>
        object IDeepCloneable.DeepClone()
        {
            return DeepClone();
        }
    }

    public class ForeignCurrency : IDeepCloneable<ForeignCurrency>, IDeepCloneable
    {
        public decimal Cam { get; set; }
        public string Cty { get; set; }
        public decimal Cra { get; set; }
        public decimal Cft { get; set; }

        public bool IsEqualTo(ForeignCurrency other)
        {
            if (other == null) return false;
            // Cft passes if the values are exactly equal or differ relatively by less than
            // 0.00001. For example, 100 and 100.0005 give about 0.000005 and match, while 100 and
            // 100.002 give about 0.00002 and do not.
            return Cam == other.Cam && Cty == other.Cty && Cra == other.Cra && (Cft == other.Cft || Ratio(Cft, other.Cft) < 0.00001m);
        }
        /// <summary>
        /// Divides the absolute difference by the larger magnitude. It is only reached after an
        /// exact Cft match has failed, so at least one value is nonzero and the divisor is never
        /// zero.
        /// </summary>
        private decimal Ratio(decimal x, decimal y) => Math.Abs(x - y) / Math.Max(Math.Abs(x), Math.Abs(y));

        public ForeignCurrency DeepClone()
        {
            return new ForeignCurrency { Cty = this.Cty, Cam = this.Cam, Cft = this.Cft, Cra = this.Cra };
        }

        object IDeepCloneable.DeepClone()
        {
            return DeepClone();
        }
    }

    public class NavCashStatementV6 : NavFinancialV6, INavCashStatement
    {
        /// <summary>
        /// The base constructor runs before Parse; a row that is not a P12 makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public NavCashStatementV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
            Parse((P12)row);
        }

        public decimal Inv { get; set; }
        public decimal Ins { get; set; }
        public decimal Ine { get; set; }
        public decimal Tip { get; set; }
        public decimal Nse { get; set; }
        public int Nsd { get; set; }
        public decimal Irv { get; set; }
        public int Irn { get; set; }

        public CurrencyCollection Cus { get; set; }
        public CurrencyCollection Cio { get; set; }
        public CurrencyCollection Cro { get; set; }
        public CurrencyCollection Sel { get; set; }

        private void Parse(P12 row)
        {
            this.Type = NavXmlRecordType.CashStatement;
            this.Cro = GetDrc(row.CRO);
            this.Sel = GetDrc(row.SEL);
            this.Cio = GetDrc(row.CIO);
            this.Cus = GetDrc(row.CUS);
            this.Irn = row.IRN.ToInt();
            this.Irv = row.IRV.ToDecimal();
            this.Nsd = row.NSD.ToInt();
            this.Nse = row.NSE.ToDecimal();
            this.Tip = row.TIP.ToDecimal();
            this.Ine = row.INE.ToDecimal();
            this.Ins = row.INS.ToDecimal();
            this.Inv = row.INV.ToDecimal();
        }

        /// <summary>
        /// Parse does not fill the Jb and Jk properties, so they stay zero unless they are set from
        /// outside.
        /// </summary>
        public decimal Jba { get; set; }
        public decimal Jbn { get; set; }
        public decimal Jbk { get; set; }
        public decimal Jbr { get; set; }
        public decimal Jbv { get; set; }
        public decimal Jbb { get; set; }
        public decimal Jbe { get; set; }
        public decimal Jka { get; set; }
        public decimal Jkv { get; set; }
        public decimal Jkb { get; set; }
        public decimal Jke { get; set; }
    }
}
