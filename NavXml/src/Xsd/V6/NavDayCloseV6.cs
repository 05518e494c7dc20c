/*
 * Builds a day-close record from a P11 row after the financial base constructor has read the
 * shared header fields. Parse copies the row's scalar totals and the first NSG value into
 * properties. It turns four paired item lists into dictionaries through GetGyujtoList, which reads
 * alternating key and value entries.
 */
using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    public class NavDayCloseV6 : NavFinancialV6, INavDayClose
    {
        public NavDayCloseV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
            Parse((P11)row);
        }

        public int Nns { get; set; }
        public int Npb { get; set; }
        public Dictionary<string, decimal> Sgy { get; set; }
        public int NswV6 { get; set; }
        public decimal VssV6 { get; set; }
        /// <summary>
        /// Returns the same dictionary instance as Gyj, so a change made through either property is
        /// visible through both.
        /// </summary>
        public Dictionary<string, decimal> Gyf => Gyj;
        public Dictionary<string, decimal> Vgy { get; set; }
        public Dictionary<string, decimal> Ggy { get; set; }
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

        private void Parse(P11 p11)
        {
            this.Type = NavXmlRecordType.DayClose;
            // The ZSZ value serves both as Zsz and as the record Id.
            this.Id = this.Zsz = p11.ZSZ;
            Nsf = p11.NSF.ToDecimal();
            Nsh = p11.NSH.ToDecimal();
            Nss = p11.NSS.ToDecimal();
            Nsy = p11.NSY.ToDecimal();
            Nsv = p11.NSV.ToDecimal();
            Ndb = p11.NDB.ToInt();
            Nns = p11.NNS.ToInt();
            Nes = p11.NES.ToInt();
            Npb = p11.NPB.ToInt();
            Nir = p11.NIR.ToInt();
            Nst = p11.NST.ToInt();
            Sts = p11.STS.ToDecimal();
            NswV6 = p11.NSW.ToInt();
            VssV6 = p11.VSS.ToDecimal();
            // Only the first NSG entry is read; an empty array throws IndexOutOfRangeException.
            Nsg = p11.NSG[0].ToDecimal();
            Gyj = GetGyujtoList(p11.GYF);
            Sgy = GetGyujtoList(p11.SGY);
            Ggy = GetGyujtoList(p11.GGY);
            Vgy = GetGyujtoList(p11.VGY);
        }

        /// <summary>
        /// Reads Items as alternating key and value strings. For example, ["A","1","B","2"] gives
        /// {A:1, B:2}, and with five entries the unpaired last one is ignored.
        /// </summary>
        private Dictionary<string, decimal> GetGyujtoList(GyujtoF gyujtoF)
        {
            // A missing element gives null, while missing or mismatched item arrays give an empty
            // dictionary, so callers can tell the two cases apart.
            if (gyujtoF == null) return null;
            var dict = new Dictionary<string,decimal>();
            if (gyujtoF.Items != null && gyujtoF.ItemsElementName != null)
            {
                var items = gyujtoF.Items;
                var elementNames = gyujtoF.ItemsElementName;
                if (items.Length == elementNames.Length)
                {
                    for (int i = 0; i < items.Length - 1; i += 2)
                    {
                        // Dictionary.Add throws ArgumentException if a key appears twice.
                        dict.Add(items[i], items[i + 1].ToDecimal());
                    }
                }
            }

            return dict;
        }
    }
}
