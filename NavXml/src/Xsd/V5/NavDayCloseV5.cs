/*
 * Turns a P11 day-close record into flat properties. The constructor casts the row, so any other
 * row type fails there. Parse sets the record type, uses ZSZ as both Id and Zsz, converts each
 * numeric total with ToDecimal and builds Gyj from the GYJ pairs.
 */
using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// Napi zárás
    /// </summary>
    public class NavDayCloseV5 : NavFinancialV5, INavDayClose
    {
        public NavDayCloseV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            Parse((P11)row);
        }

        private void Parse(P11 p11)
        {
            Type = NavXmlRecordType.DayClose;
            Id = Zsz = p11.ZSZ;
            FillNonTaxReceiptNumber(p11);
            Nsf = p11.NSF.ToDecimal();
            Nsh = p11.NSH.ToDecimal();
            Nss = p11.NSS.ToDecimal();
            Nsy = p11.NSY.ToDecimal();
            Nsv = p11.NSV.ToDecimal();
            Ndb = p11.NDB.ToDecimal();
            Nes = p11.NES.ToDecimal();
            Nir = p11.NIR.ToDecimal();
            Nst = p11.NST.ToDecimal();
            Sts = p11.STS.ToDecimal();
            Nsw = p11.NSW.ToDecimal();
            Vss = p11.VSS.ToDecimal();
            Nsg = p11.NSG.ToDecimal();
            // Gyj is always created, so it is empty rather than null when GYJ is absent or
            // malformed.
            Gyj = new Dictionary<string, decimal>();

            // GYJ items are read as key, value, key, value, and the element names are only checked
            // for a matching count. Items A, 10, B, 5 give {A: 10, B: 5}. An odd trailing key is
            // skipped, and a repeated key makes Add throw.
            if (p11.GYJ?.Items != null && p11.GYJ.ItemsElementName != null)
                if (p11.GYJ.Items.Length == p11.GYJ.ItemsElementName.Length)
                    for (var i = 0; i < p11.GYJ.Items.Length - 1; i += 2)
                        Gyj.Add(p11.GYJ.Items[i], p11.GYJ.Items[i + 1].ToDecimal());
        }

        public string Zsz { get; set; }
        public Dictionary<string, decimal> Gyj { get; set; }
        public decimal Nsf { get; set; }
        public decimal Nsh { get; set; }
        public decimal Nss { get; set; }
        public decimal Nsy { get; set; }
        public decimal Nsv { get; set; }
        public decimal Ndb { get; set; }
        public decimal Nes { get; set; }
        public decimal Nir { get; set; }
        public decimal Nst { get; set; }
        public decimal Sts { get; set; }
        public decimal Nsw { get; set; }
        public decimal Vss { get; set; }
        public decimal Nsg { get; set; }
    }
}
