using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Pénztárgép pénzmozgás.
    /// </summary>
    public class NavCashMovementV6 : NavFinancialV6, INavCashMovement
    {
        /// <summary>
        /// Pénztárgép pénzmozgás.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavCashMovementV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The base constructor runs first, so base-level fields are already filled when this
            // parse starts.
            Parse((PMN_tip) row);
        }

        /// <summary>
        /// Withdaw sequence number.
        /// </summary>
        public string Pms { get; set; }

        /// <summary>
        /// Cash transaction reason.
        /// </summary>
        public string Rsn { get; set; }

        /// <summary>
        /// Daily total.
        /// </summary>
        public decimal Pba { get; set; }

        /// <summary>
        /// Cash removed / taken in original currency.
        /// </summary>
        public decimal Prd { get; set; }

        private void Parse(PMN_tip pmn)
        {
            Type = NavXmlRecordType.CashMovement;

            // Id and Pms share the withdraw sequence number.
            Id = Pms = pmn.PMS;
            Rsn = pmn.RSN;
            Drc = GetDrc(pmn.DRC);
            // ToDecimal converts the string fields; both amounts are set on every parse.
            Pba = pmn.PBA.ToDecimal();
            Prd = pmn.PRD.ToDecimal();
        }
    }
}
