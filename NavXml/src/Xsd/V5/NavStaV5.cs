/*
 * Copies the five STA fields of an STA_tip row into string properties unchanged and marks the
 * record as Sta. The constructor's cast makes any other row type throw before Parse runs.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// Alanyi áfa központi nyilvántartás adatai
    /// </summary>
    public class NavStaV5 : NavXmlRecordV5, INavSta
    {
        public NavStaV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            Parse((STA_tip)row);
        }

        public string Smt { get; set; }
        public string Sac { get; set; }
        public string Ssg { get; set; }
        public string Sfl { get; set; }
        public string Sst { get; set; }

        private void Parse(STA_tip sta)
        {
            Type = NavXmlRecordType.Sta;
            Sst = sta.SST;
            Sfl = sta.SFL;
            Ssg = sta.SSG;
            Sac = sta.SAC;
            Smt = sta.SMT;
        }
    }
}
